// Stand-in for the parts of Aspose.Email (a paid library, not served) that OLM File Exporter calls:
// contacts, appointments, tasks and notes, written from the program's own calls.
using System;

namespace Aspose.Email.Mapi
{
    public class MapiContactName
    {
        public string DisplayName { get; set; }
        public string DisplayNamePrefix { get; set; }
        public string GivenName { get; set; }
        public string Initials { get; set; }
        public string MiddleName { get; set; }
        public string Nickname { get; set; }
        public string Surname { get; set; }
    }

    public class MapiContactPersonalInfo
    {
        public string BusinessHomePage { get; set; }
        public string Gender { get; set; }
        public string GovernmentIdNumber { get; set; }
        public string Hobbies { get; set; }
        public string Location { get; set; }
        public string Notes { get; set; }
        public string PersonalHomePage { get; set; }
        public string SpouseName { get; set; }
    }

    public class MapiContactProfessionalInfo
    {
        public string Assistant { get; set; }
        public string CompanyName { get; set; }
        public string DepartmentName { get; set; }
        public string ManagerName { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string Title { get; set; }
    }

    public class MapiContactPhysicalAddress
    {
        public string Address { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }

    public class MapiContactPhysicalAddresses
    {
        public MapiContactPhysicalAddress WorkAddress { get; set; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress HomeAddress { get; set; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress OtherAddress { get; set; } = new MapiContactPhysicalAddress();
    }

    public class MapiContactTelephones
    {
        public string AssistantTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string CompanyMainTelephoneNumber { get; set; }
        public string DefaultTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
    }

    public class MapiContactElectronicAddress
    {
        public string EmailAddress { get; set; }
        public string FaxNumber { get; set; }
    }

    public class MapiContactElectronicAddresses
    {
        public MapiContactElectronicAddress DefaultEmailAddress { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email1 { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email2 { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email3 { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress BusinessFax { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress HomeFax { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress PrimaryFax { get; set; } = new MapiContactElectronicAddress();
    }

    public class MapiContact : MapiMessageItemBase
    {
        public MapiContact()
        {
            MessageClass = "IPM.Contact";
        }

        public MapiContactName NameInfo { get; set; } = new MapiContactName();
        public MapiContactPersonalInfo PersonalInfo { get; set; } = new MapiContactPersonalInfo();
        public MapiContactProfessionalInfo ProfessionalInfo { get; set; } = new MapiContactProfessionalInfo();
        public MapiContactPhysicalAddresses PhysicalAddresses { get; set; } = new MapiContactPhysicalAddresses();
        public MapiContactTelephones Telephones { get; set; } = new MapiContactTelephones();
        public MapiContactElectronicAddresses ElectronicAddresses { get; set; } = new MapiContactElectronicAddresses();
        public string[] Companies { get; set; }
    }

    public class MapiCalendar : MapiMessageItemBase
    {
        public MapiCalendar()
        {
            MessageClass = "IPM.Appointment";
        }

        public string Location { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsAllDay { get; set; }
        public MailAddressCollection Attendees { get; set; } = new MailAddressCollection();
        public Aspose.Email.Calendar.MapiCalendarTimeZone StartDateTimeZone { get; set; }
        public Aspose.Email.Calendar.MapiCalendarTimeZone EndDateTimeZone { get; set; }
    }

    public class MapiTask : MapiMessageItemBase
    {
        public MapiTask()
        {
            MessageClass = "IPM.Task";
        }

        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
    }

    public class MapiNote : MapiMessageItemBase
    {
        public MapiNote()
        {
            MessageClass = "IPM.StickyNote";
        }

        public DateTime CreationDate { get; set; }
    }
}

namespace Aspose.Email.Calendar
{
    // Placed here so that ConvertForm's import of this namespace, and its unqualified use, resolve.
    public class MapiCalendarTimeZone
    {
        /// <summary>
        /// The time zone argument is dropped in this stub, unlike Aspose.Email, which builds the
        /// calendar's zone rules from it.
        /// </summary>
        public MapiCalendarTimeZone(TimeZoneInfo timeZone)
        {
        }
    }
}
