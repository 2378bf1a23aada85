/* Stand-in for LicenseCheck.dll, the maker's licence check: it knows no licence, so every
 * record is refused as unregistered (neither 0, registered, nor 10053, broken). */
struct RegistrationInfo { char companyName[256], productName[256], userName[256], md5LicenseCode[256]; };

int checkRegCode(struct RegistrationInfo *info)
{
    return 1;
}
