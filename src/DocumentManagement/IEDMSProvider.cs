using System.Collections.Generic;

///File Name:      IEDMSProvider.cs
///
///Description:    EDMSProvider Interface. This class stores generic options each EDMS must have such
///                as options to instantiate and run various methods. This interface can be used for searching
///                documents from a database and instantiating a Document object to display thumbnails
///                in the content pane.

namespace Welririx.Core.DocumentManagement
{
    /// <summary>
    /// Metadata arguments are keyword-value pairs, the same shape as Document.Metadata and
    /// Container.Metadata.
    /// </summary>
    public interface IEDMSProvider
    {
        Document AddDocument(Container container, string fileSystemName, string title, SortedDictionary<string, string> metadata);
        List<Document> SearchForDocuments(SortedDictionary<string, string> metadata);
        List<Container> SearchForContainer(SortedDictionary<string, string> metadata);
    }// End of IEDMSProvider Interface
}
