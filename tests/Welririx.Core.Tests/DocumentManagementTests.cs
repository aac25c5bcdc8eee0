using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Welririx.Core.DocumentManagement;
using Xunit;

///File Name:      DocumentManagementTests.cs
///
///Description:    Tests of the Container and Document classes: one test for each job they do

namespace Welririx.Core.Tests
{
    public class DocumentManagementTests
    {
        /// <summary>
        /// A container keeps the metadata it is handed, or creates one set ordered by the current culture
        /// </summary>
        [Fact]
        public void ContainerKeepsOrCreatesItsMetadata()
        {
            SortedDictionary<string, string> metadata = new SortedDictionary<string, string> { { "Case", "42" } };
            // Same, not Equal: the container must keep the very dictionary it is handed.
            Assert.Same(metadata, new Container("1", "Case 42", "thumb.png", metadata).Metadata);

            // The culture is set before the metadata is first used, so its ordering follows en-US.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Container container = new Container("2");
            container.Metadata["Zeta"] = "z";
            container.Metadata["apple"] = "a";
            container.Metadata["Beta"] = "b";
            // Each read must return the one set created, or the keys added above would be lost.
            Assert.Same(container.Metadata, container.Metadata);
            // en-US ordering ignores case at first, giving apple, Beta, Zeta; ordinal ordering
            // would give Beta, Zeta, apple.
            Assert.Equal(new[] { "apple", "Beta", "Zeta" }, container.Metadata.Keys.ToArray());
        }

        /// <summary>
        /// A search result has empty locations and metadata; a stored document keeps its container and metadata
        /// </summary>
        [Fact]
        public void DocumentConstructorsFillTheContentPaneFields()
        {
            Document result = new Document("7", "Invoice");
            // Unset locations and MIME type are empty strings, not null.
            Assert.Equal(new[] { "7", "Invoice", "", "", "" },
                new[] { result.ID, result.DisplayName, result.DocumentUri, result.ThumbnailURI, result.MimeType });
            Assert.Null(result.Container);
            Assert.Empty(result.Metadata);
            Assert.Equal(DisplayMethods.DetermineByUriExtension, result.DisplayMethod);

            Container container = new Container("1");
            SortedDictionary<string, string> metadata = new SortedDictionary<string, string> { { "Type", "Invoice" } };
            Document stored = new Document(container, "8", "Invoice", "invoice.pdf", "invoice.png", metadata);
            Assert.Same(container, stored.Container);
            Assert.Same(metadata, stored.Metadata);
            // Null metadata is replaced with an empty set.
            Assert.Empty(new Document(container, "9", "Letter", "letter.pdf", "letter.png", null).Metadata);
        }

        /// <summary>
        /// A document with its container survives a round trip through DataContractSerializer
        /// </summary>
        [Fact]
        public void DocumentSurvivesSerialization()
        {
            Container container = new Container("1", "Case 42", "case.png",
                new SortedDictionary<string, string> { { "Case", "42" } });
            Document document = new Document(container, "8", "Invoice", "invoice.pdf", "invoice.png",
                new SortedDictionary<string, string> { { "Type", "Invoice" } });
            // This differs from what the search-result constructor gives, so the check below shows
            // the value was carried through.
            document.DisplayMethod = DisplayMethods.DownloadDialog;

            DataContractSerializer serializer = new DataContractSerializer(typeof(Document));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, document);
            // Rewind after writing, or ReadObject would start at the end of the stream.
            stream.Position = 0;
            Document copy = (Document)serializer.ReadObject(stream);

            Assert.Equal(new[] { "8", "Invoice", "invoice.pdf", "1", "Case 42" },
                new[] { copy.ID, copy.DisplayName, copy.DocumentUri, copy.Container.ID, copy.Container.Name });
            Assert.Equal("Invoice", copy.Metadata["Type"]);
            Assert.Equal("42", copy.Container.Metadata["Case"]);
            Assert.Equal(DisplayMethods.DownloadDialog, copy.DisplayMethod);
        }
    }//End of DocumentManagementTests Class
}
