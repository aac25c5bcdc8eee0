using System;
using System.Collections.Generic;

///File Name:      Container.cs
///
///Description:    Container class. This class stores a container of documents
///                (i.e. Onbase case, Filenet Folder)

namespace Welririx.Core.DocumentManagement
{
    [Serializable]
    public sealed class Container
    {
        /// <summary>
        /// private fields. Stores each property for the Container class
        /// </summary>
        private string m_id;
        private string m_name;
        private string m_thumbnail_uri;
        private SortedDictionary<string, string> m_metadata;

        /// <summary>
        /// Only the ID is set here. Name and ThumbnailURI stay null, and Metadata is created empty
        /// the first time it is read.
        /// </summary>
        public Container(string id) 
        {
            m_id = id;  
        }

        /// <summary>
        /// Public Constructor to instantiate container with all our required properties
        /// </summary>
        /// <param name="id">Container ID from DMS</param>
        /// <param name="name">Name of container</param>
        /// <param name="thumbnail">Path of container thumbnail to display in Content Pane</param>
        /// <param name="metadata">Container metadata (keyword value pairs)</param>
        public Container(string id, string name, string thumbnail, SortedDictionary<string, string> metadata)
        {
            m_id = id;
            m_name = name;
            m_thumbnail_uri = thumbnail;
            // The caller's dictionary is kept by reference, so later changes to it show up here. A
            // null is allowed because the getter replaces it.
            m_metadata = metadata;
        }

        /// <summary>
        /// Getters for our Container object properies
        /// </summary>
        public string ID { get { return m_id; } }
        public string Name { get { return m_name; } }
        public string ThumbnailURI { get { return m_thumbnail_uri; } }
        public SortedDictionary<string, string> Metadata
        {
            get
            {
                if (m_metadata == null)
                {
                    // This culture-aware comparer applies only when no dictionary was supplied. A
                    // dictionary passed to the constructor keeps its own comparer, so key order
                    // and equality depend on how the container was built.
                    m_metadata = new SortedDictionary<string, string>(
                        StringComparer.CurrentCulture);
                }
                return m_metadata;
            }
        }
    }//End of Container Class
    
}
