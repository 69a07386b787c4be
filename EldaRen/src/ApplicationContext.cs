/*
 * Holds process-wide static state: the current project, whether it is modified, the saved server
 * lists and the user's current selections. Setting CurrentProject or calling the Raise methods
 * fires the project and element-set notices. Each notice updates IsProjectModified before its
 * handlers run. Server lists are loaded from application settings on first read, and their setters
 * write the new list back to settings straight away. Only the collaboration list setter also
 * raises a change notice. The selection properties only store values and raise nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using metalib;
using metalib.MetadataServer;
using EldaRen.Components.CollaborationServer;
using EldaRen.Components.FtpServers;
using EldaRen.Components.Sharepoint;
using EldaRen.Crypto;
using EldaRen.Data;
using EldaRen.Properties;

namespace EldaRen
{
	/// <summary>
	/// Process-wide state for the open project, server lists and current selections.
	/// </summary>
	static class ApplicationContext
	{
		public static EventHandler CollaborationServerChanged;
		private static Logger _logger = new Logger();

		/// <summary>
		/// Calls the application entry point's handler directly, with a null sender and empty
		/// arguments.
		/// </summary>
		private static void OnCollaborationServerChanged()
		{
			EldaRen.App.EntryPoint.CollaborationServerChanged(null, EventArgs.Empty);
		}

		public static event EventHandler CurrentProjectChanged;

		private static void OnCurrentProjectChanged()
		{
			// A properties or element-set notice marks the project as modified; the CurrentProject
			// setter then sets the flag for the project it made current.
			UpdateProjectModificationFlag();
			if (CurrentProjectChanged != null)
				CurrentProjectChanged(null, EventArgs.Empty);
		}

		/// <summary>
		/// Any non-null project counts as modified here, and a null project clears the flag.
		/// </summary>
		private static void UpdateProjectModificationFlag()
		{
			if (CurrentProject == null)
				IsProjectModified = false;
			else
				IsProjectModified = true;
		}

		public static event EventHandler ElementSetChanged;

		private static void OnElementSetChanged()
		{
			UpdateProjectModificationFlag();
			if (ElementSetChanged != null)
				ElementSetChanged(null, EventArgs.Empty);
		}

        public static void RaiseElementSetChanged()
        {
            OnElementSetChanged();
        }

        /// <summary>
        /// Fires the project notice, then the element-set notice. Each sets the modification flag,
        /// so with a project open the flag ends true.
        /// </summary>
        public static void RaiseProjectPropertiesChanged()
		{
			OnCurrentProjectChanged();
			OnElementSetChanged();
		}

		public static void RaiseCollaborationServerChanged()
		{
			OnCollaborationServerChanged();
		}


		private static Project _currentProject;
		public static Project CurrentProject
		{
			get { return _currentProject; }
			set 
			{
				// This is a reference check. Assigning the same project again, or null when none
				// is open, fires no notices and leaves IsProjectModified as it was.
				if (_currentProject == value) return;
				_currentProject = value;
				// Both notices run while the flag still reads true for any non-null project.
				// Handlers that check it see true even for a saved project, because the final
				// value is set only after them.
				OnCurrentProjectChanged();
				OnElementSetChanged();
				// A project just made current has no changes; only a new, never saved one is
				// modified.
				IsProjectModified = value != null && value.ProjectFilePath == null;
			}
		}

		private static string _startupProjectPath;

		public static string StartupProjectPath
		{
			get { return _startupProjectPath; }
			set { _startupProjectPath = value; }
		}

		public static Logger Logger
		{
			get { return _logger; }
		}

		private static CollaborationServersSettings _collaborationServers;

		public static CollaborationServersSettings CollaborationServers
		{
			get
			{
				// The saved list is read back; without one, the built-in default list is created
				// only in memory. It reaches Settings only when the setter is called.
				if (_collaborationServers == null)
				{
					_collaborationServers = CollaborationServersSettings.Load(Settings.Default.CollaborationServersList);
				}
				if (_collaborationServers == null)
				{
					_collaborationServers = new CollaborationServersSettings
					{
						Servers = new List<CollaborationServerInfo>
						{
							new CollaborationServerInfo
							{
								Name = "Public Metadata Standards Server",
								Url = Settings.Default.DefaultCollaborationServerUrl,
								ServerID = new Guid("{4B1090EC-889C-46B8-AF91-B8091CA340A2}"),
								Username= "guest",
								Password = EldaRen.Crypto.PasswordCrypto.EncryptStringAES("GUEST_PASSWORD"),
							},
						}
					};
				}
				return _collaborationServers;
			}
			set
			{
				_collaborationServers = value;
				// Serializes the list into settings at once. A null value throws here after the
				// field is cleared, so the next getter call reloads from settings.
				Settings.Default.CollaborationServersList = _collaborationServers.Save();
				RaiseCollaborationServerChanged();
			}
		}

		private static CollaborationServerInfo _collabServerSelection;

		public static CollaborationServerInfo CollabServerSelection
		{
			get { return _collabServerSelection; }
			set { _collabServerSelection = value; }
		}

		private static ServerMetadataElementSet _elementSetSelection;

		public static ServerMetadataElementSet ElementSetSelection
		{
			get { return _elementSetSelection; }
			set { _elementSetSelection = value; }
		}

		private static ServerMetadataElementSetName[] _elementSetNameSelection;

		public static ServerMetadataElementSetName[] ElementSetNameSelection
		{
			get { return _elementSetNameSelection; }
			set { _elementSetNameSelection = value; }
		}

		private static MetadataElementSet _metadataElementSet;

		public static MetadataElementSet MetadataElementSet
		{
			get { return _metadataElementSet; }
			set { _metadataElementSet = value; }
		}

		private static FtpServersSettings _ftpServers;

		public static FtpServersSettings FtpServers
		{
			get
			{
				if (_ftpServers == null)
				{
					// If Load yields null, null is returned and the load is retried on the next
					// read. There is no built-in default list as for collaboration servers.
					_ftpServers = FtpServersSettings.Load(Settings.Default.FtpServersListExpress);
				}
				
				return _ftpServers;
			}
			set
			{
				_ftpServers = value;
				// Saves to settings only. No change notice is raised, unlike the collaboration
				// server list.
				Settings.Default.FtpServersListExpress = _ftpServers.Save();
			}
		}

		private static SharepointServersSettings _sharepointServers;

		public static SharepointServersSettings SharepointServers
		{
			get
			{
				// Loaded lazily like the FTP list, and likewise with no default when Load yields
				// null.
				if (_sharepointServers == null)
					_sharepointServers = SharepointServersSettings.Load(Settings.Default.SharepointServersListExpress);

				return _sharepointServers;
			}
			set
			{
				_sharepointServers = value;
				Settings.Default.SharepointServersListExpress = _sharepointServers.Save();
			}
		}

		/// <summary>
		/// Backing flag, set by the notice methods and the CurrentProject setter. It is also
		/// publicly writable.
		/// </summary>
		private static bool _isProjectModified;
		public static bool IsProjectModified 
		{
			get { return _isProjectModified; }
			set { _isProjectModified = value; }
		}
	}
}
