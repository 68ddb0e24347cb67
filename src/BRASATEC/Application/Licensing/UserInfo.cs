/*
 * Holds a user's contact details and mailing-list choices and renders them as a readable
 * multi-line summary. IsValid decides whether there is enough data to count as registered.
 * ToString checks it first and returns a fixed placeholder when it fails. Clone builds a separate
 * instance field by field, so callers can edit a copy without touching the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRASATEC.Application.Licensing
{
    public class UserInfo
    {
        public UserInfo()
        {
            // Bug-update subscription is on by default; the other two flags start false.
            Updates = true;
        }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Organization { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public bool Updates { get; set; }

        public bool ENews { get; set; }

        public bool Newsletter { get; set; }


        public override string ToString()
        {
            if (!IsValid)
                return "(Not registered)";

            List<string> details = new List<string>();
            // With both names empty this entry is a single space, which the RemoveAll below
            // discards.
            details.Add(string.Format("{0} {1}", FirstName, LastName));
            details.Add(Organization);
            details.Add(Email);
            details.Add(Phone);
            details.Add(Address1);
            details.Add(Address2);

            bool hasCity = !string.IsNullOrEmpty(City);
            bool hasState = !string.IsNullOrEmpty(State);
            bool hasPostal = !string.IsNullOrEmpty(PostalCode);

            // Picks the fullest city, state and postal line available. For example, City 'X' with
            // no State and PostalCode '1' takes the city-only branch and yields 'X', leaving out
            // the postal code.
            if (hasCity && hasState && hasPostal)
                details.Add(string.Format("{0}, {1}  {2}", City, State, PostalCode));
            else if (hasCity && hasState)
                details.Add(string.Format("{0}, {1}", City, State));
            else if (hasCity)
                details.Add(City);
            else if (hasState)
                details.Add(State);
            else if (hasPostal)
                details.Add(PostalCode);

            details.Add(Country);

            // Drops null, empty and whitespace-only entries, so missing fields leave no blank
            // lines in the address block.
            details.RemoveAll(s => string.IsNullOrEmpty(s) || s.Trim().Length == 0);

            // This runs after the cleanup, so the blank line survives and separates the address
            // from the subscription lines.
            details.Add(string.Empty);

            if (Updates)
                details.Add("Subscribing to bug updates");
            else
                details.Add("Not subscribing to bug updates");
            if (ENews)
                details.Add("Subscribing to E-News");
            else
                details.Add("Not subscribing to E-News");
            if (Newsletter)
                details.Add("Subscribing to Brightline Digest");
            else
                details.Add("Not subscribing to Brightline Digest");

            // Lines are joined with '\n' only, not Environment.NewLine.
            return string.Join("\n", details.ToArray());
        }

        public bool IsValid
        {
            get
            {
                // Needs an email plus at least a first or last name; whitespace-only values still
                // count as present here.
                return !(string.IsNullOrEmpty(Email) || ((string.IsNullOrEmpty(FirstName) && string.IsNullOrEmpty(LastName))));
            }
        }

        public UserInfo Clone()
        {
            // Booleans are copied by value, and each string goes through SafeCopy.
            return new UserInfo()
            {
                FirstName = FirstName.SafeCopy(),
                LastName = LastName.SafeCopy(),
                Organization = Organization.SafeCopy(),
                Email = Email.SafeCopy(),
                Phone = Phone.SafeCopy(),
                Address1 = Address1.SafeCopy(),
                Address2 = Address2.SafeCopy(),
                City = City.SafeCopy(),
                State = State.SafeCopy(),
                PostalCode = PostalCode.SafeCopy(),
                Country = Country.SafeCopy(),
                Updates = Updates,
                ENews = ENews,
                Newsletter = Newsletter
            };
        }
    }
}
