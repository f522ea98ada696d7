// Stand-in for the Outlook host program's interop: the contacts folder is a small file in the
// user's profile folder (OutlookContacts.txt); contacts saved there can be listed again.
using System;
using System.Collections;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlDefaultFolders
	{
		olFolderContacts
	}

	public enum OlItemType
	{
		olContactItem
	}

	public interface _Application
	{
		NameSpace Session { get; }
	}

	public class Application : _Application
	{
		public NameSpace Session
		{
			get { return new NameSpace(); }
		}
	}

	public class ApplicationClass : Application
	{
	}

	public class NameSpace
	{
		/// <summary>
		/// The contacts folder, read from the file as it is now.
		/// </summary>
		public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
		{
			return new MAPIFolder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "OutlookContacts.txt"));
		}
	}

	public class MAPIFolder
	{
		private Items items;

		internal MAPIFolder(string file)
		{
			items = new Items(file);
		}

		public Items Items
		{
			get { return items; }
		}
	}

	/// <summary>
	/// The saved contacts of the folder, in the order saved; one line of the file each, its
	/// fields separated by tabs.
	/// </summary>
	public class Items : IEnumerable
	{
		private string file;
		private ArrayList contacts = new ArrayList();

		internal Items(string file)
		{
			this.file = file;
			if (!File.Exists(file))
				return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] fields = line.Split('\t');
				if (fields.Length < 7)
					continue;
				ContactItem contact = new ContactItem(this);
				contact.FirstName = fields[0];
				contact.LastName = fields[1];
				contact.MailingAddressStreet = fields[2];
				contact.MailingAddressCity = fields[3];
				contact.MailingAddressState = fields[4];
				contact.MailingAddressPostalCode = fields[5];
				contact.BusinessTelephoneNumber = fields[6];
				contacts.Add(contact);
			}
		}

		/// <summary>
		/// A new contact; it joins the folder when saved.
		/// </summary>
		public object Add(object Type)
		{
			return new ContactItem(this);
		}

		public IEnumerator GetEnumerator()
		{
			return contacts.GetEnumerator();
		}

		internal void Save(ContactItem contact)
		{
			if (!contacts.Contains(contact))
				contacts.Add(contact);
			ArrayList lines = new ArrayList();
			foreach (ContactItem c in contacts)
			{
				string[] fields = new string[] { c.FirstName, c.LastName, c.MailingAddressStreet, c.MailingAddressCity, c.MailingAddressState, c.MailingAddressPostalCode, c.BusinessTelephoneNumber };
				for (int i = 0; i < fields.Length; i++)
					fields[i] = (fields[i] == null ? "" : fields[i]).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
				lines.Add(String.Join("\t", fields));
			}
			File.WriteAllLines(file, (string[])lines.ToArray(typeof(string)));
		}
	}

	public class ContactItem
	{
		private Items folder;

		public string FirstName { get; set; } = "";
		public string LastName { get; set; } = "";
		public string MailingAddressStreet { get; set; } = "";
		public string MailingAddressCity { get; set; } = "";
		public string MailingAddressState { get; set; } = "";
		public string MailingAddressPostalCode { get; set; } = "";
		public string BusinessTelephoneNumber { get; set; } = "";

		internal ContactItem(Items folder)
		{
			this.folder = folder;
		}

		/// <summary>
		/// Writes the contact to the folder's file.
		/// </summary>
		public void Save()
		{
			folder.Save(this);
		}
	}
}
