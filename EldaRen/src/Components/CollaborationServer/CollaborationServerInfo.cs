/*
 * Holds one collaboration server's connection settings as public properties written as XML
 * elements, with a parameterless constructor so a serializer can create it. Clone returns a
 * memberwise copy.
 */
using System;

namespace EldaRen.Components.CollaborationServer
{
	[System.Reflection.Obfuscation(Exclude = true)]
    public class CollaborationServerInfo : ICloneable
    {
		public CollaborationServerInfo() {}

        private string _name = "";
        private string _url = "";
        /// <summary>
        /// Each new instance gets a fresh random ID. An XML load that includes ServerID replaces it
        /// through the setter.
        /// </summary>
        private Guid _serverID = Guid.NewGuid();
        private string _username = "";
        private string _password = "";

        [System.Xml.Serialization.XmlElement]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [System.Xml.Serialization.XmlElement]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        [System.Xml.Serialization.XmlElement]
        public Guid ServerID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }

        [System.Xml.Serialization.XmlElement]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        [System.Xml.Serialization.XmlElement]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// A shallow copy.
        /// </summary>
        public object Clone()
        {
            // The fields are strings and a Guid, which are immutable or value types, so a change
            // to the copy can't alter the source.
            return MemberwiseClone();
        }
    }
}
