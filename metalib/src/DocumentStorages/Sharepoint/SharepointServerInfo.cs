using System;
using System.Reflection;

namespace metalib.DocumentStorages.Sharepoint
{
    /// <summary>
    /// Represents the SharePoint server info object.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class SharepointServerInfo : ICloneable
    {
        /// <summary>
        /// Fields start empty rather than null, so unset properties read as strings. The setters do
        /// not check, so null can still be assigned.
        /// </summary>
        private string _name = "";

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _url = "";

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>The URL.</value>
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        private string _user = "";

        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        /// <value>The user.</value>
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }
        private string _password = "";

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            // This is a shallow copy. All four fields are immutable strings, so changing a
            // property on the clone never affects the original.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
