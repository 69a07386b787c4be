/*
 * Defines XML-serializable client models of metadata elements and their editors. Static FromServer
 * methods fill them from server-side counterparts, copying fields one by one and converting enum
 * values. A MetadataElement converts its controlled list and editor through their own methods, so
 * a null server editor leaves Editor null and the EditorMaxLength and EditorMinLength shortcuts
 * return null. A small TypeConverter passes strings through unchanged.
 */
using System;
using System.Xml.Serialization;
using metalib.MetadataServer;
using System.Reflection;
using System.Xml;
using System.ComponentModel;
using System.Globalization;

namespace metalib
{
    [Obfuscation(Exclude=true)]
    public class MetadataElementEditor
    {
        private long _id;
        [XmlElement("ID")]
        public long ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        [XmlElement("Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int? _maxLength;
        [XmlElement("MaxLength")]
        public int? MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        private int? _minLength;
        [XmlElement("MinLength")]
        public int? MinLength
        {
            get { return _minLength; }
            set { _minLength = value; }
        }

        private string _notes;
        [XmlElement("Notes")]
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        private EditorType _editorType;
        [XmlElement("EditorType")]
        public EditorType EditorType
        {
            get { return _editorType; }
            set { _editorType = value; }
        }

        private string _formatString;
        [XmlElement("FormatString")]
        public string FormatString
        {
            get { return _formatString; }
            set { _formatString = value; }
        }

        public static MetadataElementEditor FromServerMetadataElementEditor(ServerMetadataElementEditor serverEditor)
        {
            // A missing server editor maps to null rather than to an empty editor.
            // FromServerElement passes the server's editor straight in, so it depends on this.
            if (serverEditor == null)
            {
                return null;
            }

            MetadataElementEditor editor = new MetadataElementEditor();
            editor._id = serverEditor.ID;
            editor._name = serverEditor.Name;
            editor._maxLength = serverEditor.MaxLength;
            editor._minLength = serverEditor.MinLength;
            editor._notes = serverEditor.Notes;
            // This is a numeric cast: the client EditorType gets whatever member has the same
            // underlying value, with no check that the value is defined.
            editor._editorType = (EditorType)serverEditor.EditorType;
            editor._formatString = serverEditor.FormatString;

            return editor;
        }


    }


    [Obfuscation(Exclude = true)]
    public class MetadataElement
    {
        private string _name;
        [XmlElement("Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _label;
        [XmlElement("Label")]
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        private string _definition;
        [XmlElement("Definition")]
        public string Definition
        {
            get { return _definition; }
            set { _definition = value; }
        }

        private string _notes;
        [XmlElement("Notes")]
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        private int? _editorID;
        [XmlElement("EditorID")]
        public int? EditorID
        {
            get { return _editorID; }
            set { _editorID = value; }
        }

        private MetadataElementEditor _editor;
        public MetadataElementEditor Editor
        {
            get { return _editor; }
            set { _editor = value; }
        }

        private ControlledList _controlledList;
        public ControlledList ControlledList
        {
            get { return _controlledList; }
            set { _controlledList = value; }
        }

        public bool IsControlledListSet
        {
            // Answers from ControlledListID only. It can be true while ControlledList is null, and
            // false even when a ControlledList object was assigned.
            get { return ControlledListID.HasValue; } 
        }

        public int? EditorMaxLength
        {
            get
            {
                // Goes through Editor so callers need no null check. The result is null both when
                // there is no editor and when the editor sets no maximum.
                if (Editor != null)
                {
                    return Editor.MaxLength;
                }
                else
                {
                    return null;
                }
            }            
        }

        public int? EditorMinLength
        {
            get
            {
                // Same pattern as EditorMaxLength, reading the editor's minimum instead.
                if (Editor != null)
                {
                    return Editor.MinLength;
                }
                else
                {
                    return null;
                }
            }            
        }

        private int? _controlledListID;
        [XmlElement("ControlledListID")]
        public int? ControlledListID
        {
            get { return _controlledListID; }
            set { _controlledListID = value; }
        }

        /// <summary>
        /// Recommended is the value used when nothing else is assigned.
        /// </summary>
        private MetadataElementRecommendationLevel _recommendationLevel = MetadataElementRecommendationLevel.Recommended;
        [XmlElement("RecommendationLevel")]
        public MetadataElementRecommendationLevel RecommendationLevel
        {
            get { return _recommendationLevel; }
            set { _recommendationLevel = value; }
        }

        bool _isRepeatable;
        [XmlElement("Repeatable")]
        public bool IsRepeatable
        {
            get { return _isRepeatable; }
            set { _isRepeatable = value; }
        }

        bool _isDepricated = false;
        [XmlElement("Depricated")]
        public bool IsDepricated
        {
            get { return _isDepricated; }
            set { _isDepricated = value; }
        }

        /// <summary>
        /// The "HTML" default holds only until FromServerElement copies the display name of the
        /// server's element type.
        /// </summary>
        String _elementType = "HTML";
        [XmlElement("ElementType")]
        public String ElementType
        {
            get { return _elementType; }
            set { _elementType = value; }
        }

        /// <summary>
        /// serverElement and its ElementType must be non-null. The controlled list and the editor
        /// may be null.
        /// </summary>
        internal static MetadataElement FromServerElement(ServerMetadataElement serverElement)
        {
            MetadataElement element = new MetadataElement();
            element.Name = serverElement.Name;
            element.Label = serverElement.Label;
            element.Definition = serverElement.Definition;
            element.Notes = serverElement.Notes;
            element.EditorID = serverElement.EditorID;
            element.ControlledListID = serverElement.ControlledListID;
            // Converted by name rather than by number: the server value's text is parsed into the
            // client enum, so a name with no match throws ArgumentException.
            element.RecommendationLevel = (MetadataElementRecommendationLevel)
                Enum.Parse(typeof(MetadataElementRecommendationLevel), serverElement.RecommendationLevel.ToString());
            element.IsRepeatable = serverElement.IsRepeatable;
            element.IsDepricated = serverElement.IsDepricated;
            element.ElementType = serverElement.ElementType.DisplayName;
            element.ControlledList = ControlledList.FromServerControlledList(serverElement.ControlledList);
            element.Editor = MetadataElementEditor.FromServerMetadataElementEditor(serverElement.Editor);
            return element;
        }
    }
	
	/// <summary>
	/// A TypeConverter whose only own conversions are string to string in both directions.
	/// Everything else goes to the base TypeConverter.
	/// </summary>
	public class LongStringConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
				return true;

			return base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
				return true;

			return base.CanConvertTo(context, destinationType);
		}
		
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value) 
		{
			// A string is returned as the same object. Other types go to the base, which throws
			// NotSupportedException.
			if (value.GetType() == typeof(string)) 
				return value;
			
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Conversion to string is left entirely to the base TypeConverter.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
		{
			return base.ConvertTo(context, culture, value, destinationType);
		}
		
		
		/// <summary>
		/// Reports no sub-properties, so the value is never expanded into parts. GetProperties
		/// returning null matches this.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return false ; 
		}
		
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			return null;
		}
		
	}
}
