using System;
using System.Windows.Forms;
using metalib;
using metalib.MetadataServer;
using EldaRen.BGWorker;
using EldaRen.Components.CollaborationServer;
using EldaRen.Crypto;
using EldaRen.Resources;

namespace EldaRen.Controls
{
	/// <summary>
	/// Checks a collaboration server for a newer version of an element set and downloads it.
	/// </summary>
	public static class MetadataElementSetSelector
	{
		#region Constants

		private const string UpdateErrorTitle = "Element Set Update";

		#endregion

		#region Public Methods

		/// <summary>
		/// Asks the server with the given ServerID for the timestamp of element set
		/// serverElementSetId. When it is newer than currentTimestamp, the set is downloaded and
		/// converted into newSet and true is returned; otherwise newSet is null and false is
		/// returned.
		/// With interactive = true the outcome is shown in message boxes (call it on the UI
		/// thread). With interactive = false nothing is shown, so it can run on a worker thread;
		/// failures are written to the application log instead.
		/// </summary>
		public static bool TryUpdateMetadataElementSet(Guid serverId, long serverElementSetId, long currentTimestamp,
			out MetadataElementSet newSet, bool interactive)
		{
			newSet = null;

			CollaborationServerInfo server = FindServer(serverId);
			if (server == null)
			{
				ReportError(string.Format("The collaboration server {0} of the element set is not in the list of servers.", serverId),
					UpdateErrorTitle, interactive);
				return false;
			}

			try
			{
				MetadataService service = BGW.CreateMetadataService(server.Url);
				string password = PasswordCrypto.DecryptStringAES(server.Password);

				long serverTimestamp = service.GetElementSetTimestamp(server.Username, password, serverElementSetId);
				if (serverTimestamp <= currentTimestamp)
				{
					if (interactive)
					{
						MessageBox.Show(
							string.Format(Resource.MESUpdateNotFoundText, string.Empty),
							Resource.MESUpdateNotFoundTitle,
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}
					return false;
				}

				ServerMetadataElementSet serverSet = service.GetElementSetByID(server.Username, password, serverElementSetId);
				if (serverSet == null)
				{
					ReportError(
						string.Format(Resource.MESNotFoundOnServerText, serverElementSetId).Replace("<br>", Environment.NewLine),
						Resource.MESNotFoundOnServerTitle, interactive);
					return false;
				}

				newSet = MetadataElementSet.FromServerElementSet(serverSet, serverId);

				if (interactive)
				{
					MessageBox.Show(
						string.Format(Resource.MESUpdateFoundText, " " + newSet.Name),
						Resource.MESUpdateFoundTitle,
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}
				return true;
			}
			catch (Exception ex)
			{
				newSet = null;
				ReportError(Resource.WebServiceNotAvailable + Environment.NewLine + ex.Message, UpdateErrorTitle, interactive);
				return false;
			}
		}

		#endregion

		#region Private Methods

		private static CollaborationServerInfo FindServer(Guid serverId)
		{
			foreach (CollaborationServerInfo server in ApplicationContext.CollaborationServers.Servers)
			{
				if (server.ServerID == serverId)
					return server;
			}
			return null;
		}

		/// <summary>
		/// A message box when interactive, otherwise a line in the application log (no UI, as the
		/// non-interactive call runs on a worker thread).
		/// </summary>
		private static void ReportError(string message, string title, bool interactive)
		{
			if (interactive)
			{
				MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				ApplicationContext.Logger.WriteLogLine("Element set update check failed: " + message);
			}
		}

		#endregion
	}
}
