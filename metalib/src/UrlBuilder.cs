using System;
using System.Collections.Specialized;

namespace metalib
{
    /// <summary>
    /// A UriBuilder whose query is held as an editable name/value dictionary. ToString writes that
    /// dictionary back into Query.
    /// </summary>
    public class UrlBuilder : UriBuilder
    {
        /// <summary>
        /// Holds all the query string parameters
        /// </summary>
        private StringDictionary _queryString = null;

        public UrlBuilder() : base()
        {
        }

        /// <summary>
        /// Initialize with url
        /// </summary>
        /// <param name="uri"></param>
        public UrlBuilder(string uri) : base(uri)
        {
            try
            {
                // A parse failure is only logged. The builder keeps the URI, with the dictionary
                // empty or partly filled.
                PopulateQueryString();
            }
            catch (Exception) 
            {
                Console.WriteLine("Cannot parse document location");
            }
        }

        /// <summary>
        /// Initialize with a System.Uri object
        /// </summary>
        /// <param name="uri"></param>
        public UrlBuilder(Uri uri) : base(uri)
        {
            try
            {
                PopulateQueryString();
            }
            catch (Exception)
            {
                Console.WriteLine("Cannot parse document location");
            }
        }

        public UrlBuilder(string schemeName, string hostName) : base(schemeName, hostName)
        {
        }

        public UrlBuilder(string scheme, string host,int portNumber):base(scheme,host,portNumber)
        {
        }

        public UrlBuilder(string scheme,string host,int port, string pathValue):base(scheme,host,port,pathValue)
        {
        }
        
        public UrlBuilder(string scheme,string host, int port, string path,string extraValue):base(scheme,host,port,path,extraValue)
        {
            PopulateQueryString();
        }


        public StringDictionary QueryString
        {
            get
            {
                // Created on demand, so parameters can be added to a builder that started without
                // a query.
                if (_queryString == null)
                {		//avoid null reference exception
                    _queryString = new StringDictionary();
                }

                return _queryString;
            }

        }

        /// <summary>
        /// This hides, not overrides, the base method. A call through a UriBuilder or object
        /// reference skips the query rebuild. Any Query set directly is replaced by the dictionary
        /// contents.
        /// </summary>
        public new string ToString()
        {
            //get all the query string values into the Query property
            WriteQueryString();	// important
            return base.Uri.AbsoluteUri;
        }

        /// <summary>
        /// Get the page's name
        /// </summary>
        public string PageName
        {
            //returns the page name after it strips the "/"
            get
            {
                string pathString = this.Path;
                // Text after the last "/", e.g. "/docs/a.aspx" gives "a.aspx". A path ending in
                // "/" gives an empty name.
                return pathString.Substring(pathString.LastIndexOf("/") + 1);
            }

            set
            {
                string pathString = this.Path;
                // Setting "b.aspx" on "/docs/a.aspx" gives "/docs/b.aspx". With no "/" in the
                // path, LastIndexOf returns -1 and Substring throws.
                pathString = pathString.Substring(0, pathString.LastIndexOf("/"));
                this.Path = pathString + "/" + value;
            }
        }

        private void PopulateQueryString()
        {
            string queryString = this.Query;	//this string contains a ? at start and & between pairs

            if (queryString == string.Empty || queryString == null)
            {
                return;
            }

            if (_queryString == null)
            {		//avoid null reference exception
                _queryString = new StringDictionary();
            }

            _queryString.Clear();	//empty so that no previous values are left
            // Query includes the leading "?", so it is dropped before splitting.
            queryString = queryString.Substring(1);	//remove the ?

            string[] variables = queryString.Split('&');
            foreach (string variable in variables)
            {
                // Only the first two parts are kept ("a=b=c" gives value "b"), and nothing is
                // URL-decoded. A repeated name keeps its last value. StringDictionary stores names
                // in lower case, so "Id=5" is written back as "id=5".
                string[] nameValue = variable.Split('=');

                _queryString[nameValue[0]] = (nameValue.Length > 1) ? nameValue[1] : string.Empty;
            }
        }

        private void WriteQueryString()
        {
            int count = QueryString.Count;
            if (count == 0)
            {
                this.Query = string.Empty;
                return;
            }

            string[] paramNames = new string[count];	//holds all the keys
            string[] paramValues = new string[count];	//holds all the values
            string[] queryString = new string[count];	//holds the key1=value1 strings

            // Keys and Values enumerate in the same order, so index i pairs each name with its own
            // value.
            _queryString.Keys.CopyTo(paramNames, 0);	//copy all the keys and values into string array
            _queryString.Values.CopyTo(paramValues, 0);

            for (int i = 0; i < count; i++)
            {
                //store the parameter name value pair in string array
                queryString[i] = paramNames[i] + "=" + paramValues[i];
            }

            //join the string array by putting & between key/value strings
            // UriBuilder adds the leading "?" when Query is set.
            this.Query = String.Join("&", queryString);	//set the property
            return;
        }
    }
}
