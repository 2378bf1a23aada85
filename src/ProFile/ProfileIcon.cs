using System.Collections.Generic;

namespace ProFile.Controls.ProfilesForm
{
    /// <summary>
    /// One output profile as read from its file in the profile folder. CusConfigList holds the
    /// eight settings lists in SettingForm's order: resolution, frame rate, video encoder, video
    /// bitrate, audio encoder, audio bitrate, sample rate, channels. Type 0 is video with audio,
    /// 1 audio only, 2 video only. Icon is an index into ProFiles.ProfileIconsExList.
    /// </summary>
    public struct ProfileIcon
    {
        public int Id;
        public string Name;
        public int Group;                                   //所属分组
        public int Icon;
        public string Format;                               //容器格式(ffmpeg)
        public string ExtName;                              //后缀名,不带点
        public string Device;
        public string Type;
        public List<TagConfigItem> CusConfigList;
    }

    /// <summary>
    /// One settings list. defaultValue is the index of the chosen entry as a string; a struct,
    /// so a row's copy keeps its own choice while ListItems stays shared with the profile.
    /// </summary>
    public struct TagConfigItem
    {
        public List<VideoConVerterApp.Public.TreadFun.TListItem> ListItems;
        public string defaultValue;
    }
}

namespace VideoConVerterApp.Public.TreadFun
{
    /// <summary>
    /// One entry of a settings list: the shown name and the value handed to the engine, for
    /// example "640x480", "25", "libx264", "1000k", "44100", "2". An empty value keeps the
    /// engine's default (the source's size or rate).
    /// </summary>
    public struct TListItem
    {
        public string m_strName;
        public string m_strValue;
    }
}
