/*
 * Carries one contact as display strings. Every text field starts as an empty string rather than
 * null, so a contact that lacks a value reads as blank.
 */
namespace OLMFileExporter
{
    /// <summary>One row of the contacts grid; Incr -11 asks for the grid's columns.</summary>
    public class ContactsClass
    {
        public int Incr;
        public string FullName = string.Empty;
        public string Company = string.Empty;
        public string Email = string.Empty;
        public string JobTitle = string.Empty;
        public string WebPageAddress = string.Empty;
        /// <summary>
        /// BusinessAddress holds an address as one string, beside the separate WorkAddress_ parts
        /// below.
        /// </summary>
        public string BusinessAddress = string.Empty;
        public string BusinessPhoneNo = string.Empty;
        public string HomePhoneNo = string.Empty;
        /// <summary>
        /// Fax and phone numbers are free text, with no format enforced.
        /// </summary>
        public string BusinessFaxNo = string.Empty;
        public string MobilePhoneNo = string.Empty;
        /// <summary>
        /// HomeAddress is also a single string, apart from the HomeAddress_ parts below.
        /// </summary>
        public string HomeAddress = string.Empty;
        public string WorkAddress_City = string.Empty;
        public string WorkAddress_Address = string.Empty;
        public string WorkAddress_Country = string.Empty;
        public string WorkAddress_PostalCode = string.Empty;
        public string WorkAddress_StateOrProvince = string.Empty;
        public string WorkAddress_Street = string.Empty;
        public string DepartmentName = string.Empty;
        public string HomeAddress_City = string.Empty;
        public string HomeAddress_Country = string.Empty;
        public string HomeAddress_PostalCode = string.Empty;
        public string HomeAddress_StateOrProvince = string.Empty;
        public string HomeAddress_Street = string.Empty;
        public string HomeFax = string.Empty;
    }
}
