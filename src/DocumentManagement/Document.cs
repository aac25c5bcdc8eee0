using System;
using System.Collections.Generic;

///File Name:      Document.cs
///
///Description:    Document object. This class stores a document object we display in the content
///                Window/Pane

namespace Welririx.Core.DocumentManagement
{
    [Serializable]
    public sealed class Document
    {
        SortedDictionary<string, string> _metadata;

        public string ID { get; set;}
        public string DisplayName { get; set; }
        public string DocumentUri { get; set; }
        public string ThumbnailURI { get; set; }
        /// <summary>
        /// Initialize never sets this, so every new document starts with the enum's first member,
        /// DetermineByUriExtension.
        /// </summary>
        public DisplayMethods DisplayMethod { get; set; }
        public string MimeType { get; set; }

        public SortedDictionary<string, string> Metadata
        {
            get
            {
                if (_metadata == null)
                {
                    _metadata = new SortedDictionary<string, string>();
                }
                return _metadata;
            }
            // Only Initialize can swap the dictionary. Other callers change its contents through
            // the getter.
            private set
            {
                _metadata = value;
            }
        }

        /// <summary>
        /// This is null for documents made with the minimal search-result constructor.
        /// </summary>
        public Container Container { get; set; }

        /// <summary>
        /// Minimal constructor for search results display
        /// </summary>
        /// <param name="id">Document ID</param>
        /// <param name="displayName">Document name</param>
        public Document(string id, string displayName)
        {
            // The location and thumbnail are empty strings rather than null. Metadata is null here
            // and becomes an empty dictionary on first read.
            Initialize(null, id, displayName, "", "", null);
        }
        /// <summary>
        /// Stores information about a single document
        /// </summary>
        /// <param name="container">Container storing the document</param>
        /// <param name="id">Document ID</param>
        /// <param name="displayName">Document name</param>
        /// <param name="documentUri">Location of the document</param>
        /// <param name="thumbnailURI">Location of the thumbnail image to display in the Content Pane</param>
        /// <param name="metadata">Document metadata (keyword value pairs)</param>
        public Document(Container container, string id, string displayName, string documentUri, string thumbnailURI, SortedDictionary<string, string> metadata)
        {
            Initialize(container, id, displayName, documentUri, thumbnailURI, metadata);
        }

        /// <summary>
        /// Common initializer used by all constructors
        /// </summary>
        /// <param name="container">Container storing the document</param>
        /// <param name="id">Document ID</param>
        /// <param name="displayName">Document name</param>
        /// <param name="documentUri">Location of the document</param>
        /// <param name="thumbnailURI">Location of the thumbnail image to display in the Content Pane</param>
        /// <param name="metadata">Document metadata (keyword value pairs)</param>
        private void Initialize(Container container, string id, string displayName, string documentUri, string thumbnailURI, SortedDictionary<string, string> metadata)
        {
            this.Container = container;
            ID = id;
            DisplayName = displayName;
            DocumentUri = documentUri;
            ThumbnailURI = thumbnailURI;
            // MimeType always starts empty whichever constructor runs; callers must set it
            // afterwards.
            MimeType = "";
            // The caller's dictionary is stored by reference, not copied.
            Metadata = metadata;
        }

    }//End of Document Class

    ///Enum defines how we want to display our document in browser
    public enum DisplayMethods
    {
        /// <summary>
        /// As the first member (value 0), this is the default for Document.DisplayMethod.
        /// Reordering the members changes that default.
        /// </summary>
        DetermineByUriExtension,
        ShowInBrowser,
        DownloadDialog
    }
}//End of namespace
