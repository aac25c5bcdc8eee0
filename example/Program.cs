using System;
using System.Collections.Generic;
using System.Linq;
using Welririx.Core.DocumentManagement;

///File Name:      Program.cs
///
///Description:    Example caller of Welririx.Core. InMemoryProvider is the caller's own IEDMSProvider,
///                a stand-in over in-memory lists for an EDMS such as OnBase or FileNet.

namespace Welririx.Example
{
    /// <summary>
    /// Stand-in EDMS: keeps the documents it adds in memory
    /// </summary>
    public class InMemoryProvider : IEDMSProvider
    {
        private List<Document> m_documents = new List<Document>();

        /// <summary>
        /// Creates a document in the container, keeps it and returns it
        /// </summary>
        public Document AddDocument(Container container, string fileSystemName, string title, SortedDictionary<string, string> metadata)
        {
            // Ids run 1, 2, 3 in the order documents are added; they stay unique only because no
            // document is ever removed from the list.
            string id = (m_documents.Count + 1).ToString();
            // The file name becomes the document's URI, and the thumbnail is left empty.
            Document document = new Document(container, id, title, fileSystemName, "", metadata);
            m_documents.Add(document);
            return document;
        }

        /// <summary>
        /// Returns the kept documents whose metadata holds every keyword/value pair asked for
        /// </summary>
        public List<Document> SearchForDocuments(SortedDictionary<string, string> metadata)
        {
            // An empty query matches every document, since All is true when there are no pairs.
            return m_documents.Where(document => Matches(document.Metadata, metadata)).ToList();
        }

        /// <summary>
        /// Returns the containers of the kept documents whose metadata holds every keyword/value pair asked for
        /// </summary>
        public List<Container> SearchForContainer(SortedDictionary<string, string> metadata)
        {
            // Only containers holding at least one kept document can be found; Distinct lists a
            // container shared by several documents once.
            return m_documents.Select(document => document.Container).Distinct()
                .Where(container => Matches(container.Metadata, metadata)).ToList();
        }

        /// <summary>
        /// True when the metadata holds every keyword/value pair of the query
        /// </summary>
        private static bool Matches(SortedDictionary<string, string> metadata, SortedDictionary<string, string> query)
        {
            // A keyword that is missing, or present with another value, fails the match; values
            // compare case-sensitively.
            return query.All(pair => metadata.TryGetValue(pair.Key, out string value) && value == pair.Value);
        }
    }//End of InMemoryProvider Class

    public static class Program
    {
        /// <summary>
        /// Adds two documents to a case, then searches documents and containers by metadata
        /// </summary>
        public static void Main()
        {
            IEDMSProvider provider = new InMemoryProvider();
            Container folder = new Container("C-1", "Claim 1001", "claim.png",
                new SortedDictionary<string, string> { { "Customer", "Acme" } });
            provider.AddDocument(folder, "invoice.pdf", "Invoice",
                new SortedDictionary<string, string> { { "Type", "Invoice" }, { "Year", "2026" } });
            provider.AddDocument(folder, "letter.docx", "Letter",
                new SortedDictionary<string, string> { { "Type", "Letter" }, { "Year", "2026" } });

            // Only the invoice carries Type=Invoice, so one line is printed.
            foreach (Document document in provider.SearchForDocuments(Query("Type", "Invoice")))
            {
                Console.WriteLine("Document {0}: {1} at {2} in {3} [{4}]", document.ID, document.DisplayName,
                    document.DocumentUri, document.Container.Name,
                    string.Join(", ", document.Metadata.Select(pair => pair.Key + "=" + pair.Value)));
            }
            // Both documents sit in the same folder, so it is printed once.
            foreach (Container container in provider.SearchForContainer(Query("Customer", "Acme")))
            {
                Console.WriteLine("Container {0}: {1}", container.ID, container.Name);
            }
            // No document has Type=Memo, so this prints 0.
            Console.WriteLine("Documents of type Memo: {0}", provider.SearchForDocuments(Query("Type", "Memo")).Count);
        }

        /// <summary>
        /// Builds a one-keyword metadata query
        /// </summary>
        private static SortedDictionary<string, string> Query(string keyword, string value)
        {
            return new SortedDictionary<string, string> { { keyword, value } };
        }
    }//End of Program Class
}
