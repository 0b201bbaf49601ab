using System;
using System.Collections.Generic;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;
using MimeKit;

// Jen to, co volá GPSMail; protokol IMAP obstarává MailKit (ImapClient).
namespace Jalvarix.Lanvotor.Imap
{
	public class ImapConnect
	{
		private string host;
		private int port;
		private bool ssl;
		internal ImapClient Client = new ImapClient();

		public ImapConnect(string host, int port, bool ssl)
		{
			this.host = host;
			this.port = port;
			this.ssl = ssl;
		}
		public void Open()
		{
			Client.Connect(host, port, ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
		}
		public void Close()
		{
			if (Client.IsConnected)
				Client.Disconnect(false);
			Client.Dispose();
		}
	}

	public class ImapAuthenticate
	{
		private ImapConnect connect;
		private string user;
		private string password;

		public ImapAuthenticate(ImapConnect connect, string user, string password)
		{
			this.connect = connect;
			this.user = user;
			this.password = password;
		}
		public void Login()
		{
			connect.Client.Authenticate(user, password);
		}
		/// <summary>
		/// LOGOUT; server pak spojení ukončí.
		/// </summary>
		public void Logout()
		{
			connect.Client.Disconnect(true);
		}
	}

	public class ImapCommand
	{
		private ImapConnect connect;
		private IMailFolder folder;

		public ImapCommand(ImapConnect connect)
		{
			this.connect = connect;
		}
		/// <summary>
		/// Otevře složku jen pro čtení (EXAMINE); Fetch a SearchSince pak pracují s ní.
		/// </summary>
		public ImapMailbox Select(string folderName)
		{
			folder = connect.Client.GetFolder(folderName);
			folder.Open(FolderAccess.ReadOnly);
			return new ImapMailbox();
		}
		/// <summary>
		/// Obálka a datum přijetí všech zpráv vybrané složky.
		/// </summary>
		public ImapMailbox Fetch(ImapMailbox mailbox)
		{
			return Read(folder.Fetch(0, -1, MessageSummaryItems.Envelope | MessageSummaryItems.InternalDate));
		}
		/// <summary>
		/// SEARCH SINCE (jen den, bez času) a obálky nalezených zpráv.
		/// </summary>
		public ImapMailbox SearchSince(DateTime date)
		{
			IList<UniqueId> uids = folder.Search(SearchQuery.DeliveredAfter(date.Date));
			return Read(folder.Fetch(uids, MessageSummaryItems.Envelope | MessageSummaryItems.InternalDate));
		}
		private static ImapMailbox Read(IList<IMessageSummary> summaries)
		{
			ImapMailbox mailbox = new ImapMailbox();
			foreach (IMessageSummary summary in summaries)
			{
				ImapMailboxMessage message = new ImapMailboxMessage();
				message.Subject = summary.Envelope.Subject ?? "";
				message.Received = summary.InternalDate.Value.LocalDateTime;
				foreach (MailboxAddress address in summary.Envelope.From.Mailboxes)
				{
					message.From = address;
					break;
				}
				mailbox.Messages.Add(message);
			}
			return mailbox;
		}
	}

	public class ImapMailbox
	{
		public List<ImapMailboxMessage> Messages = new List<ImapMailboxMessage>();
	}

	public class ImapMailboxMessage
	{
		public string Subject;
		/// <summary>
		/// Datum přijetí zprávy serverem (INTERNALDATE) v místním čase.
		/// </summary>
		public DateTime Received;
		public MailboxAddress From;
	}
}
