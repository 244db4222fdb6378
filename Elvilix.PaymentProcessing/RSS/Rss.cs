namespace RSS
{
    using System.IO;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Object model for RSS + syntax for serialization
    /// </summary>
    [XmlRoot(ElementName = "rss")]
    public class Rss
    {
        #region Private Variables
        private Channel _channel = null;
        private string _version = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Blank constructor, needed for serialization
        /// </summary>
        public Rss()
        {
        }

        /// <summary>
        /// Constructor for Rss objects
        /// </summary>
        /// <param name="version">RSS version used in object</param>
        public Rss(string version)
        {
            Version = version;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Contains the core feed data
        /// </summary>
        public Channel channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Writes this RSS object to a file
        /// </summary>
        /// <param name="filename">The filepath of the RSS document</param>
        public void Save(string filename)
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            XmlSerializer serializer = new XmlSerializer(typeof(Rss));
            using (FileStream writer = File.Create(filename))
            {
                serializer.Serialize(writer, this, namespaces);
            }
        }

        /// <summary>
        /// Static Method to create a new RSS object from a file
        /// </summary>
        /// <param name="filename">The filepath to the RSS document</param>
        /// <returns>Rss object created from the RSS document</returns>
        public static Rss Load(string filename)
        {
            using (Stream reader = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                return Load(reader);
            }
        }

        /// <summary>
        /// Static Method to create a new RSS object from a stream
        /// </summary>
        /// <param name="fileStream">Stream containing the RSS document</param>
        /// <returns>Rss object created from the stream</returns>
        public static Rss Load(Stream fileStream)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(Rss));
            Rss feed = (Rss)deserializer.Deserialize(fileStream);
            return feed;
        }

        #endregion

        #region Serialization related Methods and Properties

        /// <summary>
        /// Gets or sets the RSS version of the serialized document
        /// </summary>
        [XmlAttribute("version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        #endregion
    }

    /// <summary>
    /// Represents an RSS &lt;channel&gt;
    /// </summary>
    [XmlRoot(ElementName = "channel")]
    public class Channel : Element
    {
        #region Private variables
        private string _copyright = null;
        private string _language = null;
        private Image _image = null;
        private List<Item> _item = null;
        #endregion

        #region properties
        /// <summary>
        /// Copyright of this Rss Channel
        /// </summary>
        public string copyright
        {
            get { return _copyright; }
            set { _copyright = value; }
        }

        /// <summary>
        /// Language in which this Rss Channel is written. Should conform to W3C standard (http://www.w3.org/TR/REC-html40/struct/dirlang.html#langcodes)
        /// </summary>
        public string language
        {
            get { return _language; }
            set { _language = value; }
        }

        /// <summary>
        /// Image which represents this Rss Channel
        /// </summary>
        public Image image
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// Collection of items in this Rss Channel
        /// </summary>
        [XmlElement(ElementName = "item", Type = typeof(Item))]
        public List<Item> items
        {
            get { return _item; }
            set { _item = value; }
        }
        #endregion
    }

    /// <summary>
    /// Represent an RSS &lt;item&gt;
    /// </summary>
    [XmlRoot(ElementName = "item")]
    public class Item : Element
    {
        #region Private variables
        private string _author = null;
        private string _comments = null;
        private string _source = null;
        private string _category = null;
        private string _guid = null;
        #endregion

        /// <summary>
        /// Blank constructor, needed for serialization
        /// </summary>
        public Item()
        {
        }

        /// <summary>
        /// Contructor to create a new item with the specified properties
        /// </summary>
        /// <param name="title">Desired title of the channel item</param>
        /// <param name="link">Desired link of the channel item</param>
        /// <param name="description">Desired description of the channel item</param>
        public Item(string title, string link, string description)
        {
            this.title = title;
            this.link = link;
            this.description = description;
        }

        #region Properties
        /// <summary>
        /// Author of this item
        /// </summary>
        public string author
        {
            get { return _author; }
            set { _author = value; }
        }

        /// <summary>
        /// Comment element of item
        /// </summary>
        public string commments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// Source element of item
        /// </summary>
        public string source
        {
            get { return _source; }
            set { _source = value; }
        }

        /// <summary>
        /// Category element of item
        /// </summary>
        public string category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// GUID element of item
        /// </summary>
        public string guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        #endregion
    }

    /// <summary>
    /// Represents common rss sub-elements &lt;title&gt;, &lt;link&gt;, &lt;description&gt; and &lt;pubDate&gt;
    /// </summary>
    public class Element
    {
        #region private variables
        private string _title = null;
        private string _link = null;
        private string _description = null;
        private string _pubDate = null;
        #endregion

        #region properties
        /// <summary>
        /// Title property
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Link property
        /// </summary>
        public string link
        {
            get { return _link; }
            set { _link = value; }
        }

        /// <summary>
        /// Description property
        /// </summary>
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        ///  pubDate property
        /// </summary>
        public string pubDate
        {
            get { return _pubDate; }
            set { _pubDate = value; }
        }
        #endregion
    }

    /// <summary>
    /// Represents Rss &lt;image&gt;
    /// </summary>
    [
    XmlRoot(ElementName = "image")
    ]
    public class Image : Element
    {
        #region private varables
        private string _url;
        #endregion

        #region properties
        /// <summary>
        /// Url of the image
        /// </summary>
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        #endregion
    }
}
