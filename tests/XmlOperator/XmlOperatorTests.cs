/*
 * Exercises the XML configuration helpers and the XML serializer by loading a temp file, reading
 * parameters with fallback defaults, writing values back, saving to the same or another path, and
 * round-tripping transaction request and response objects. The helpers are called statically,
 * without any instance, so every test loads a file before it reads or writes parameters.
 */
using System.Collections.Generic;
using System.IO;
using PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN;
using PELNODEX.Authorizer.Framework.XmlOperator;
using Xunit;

namespace Tests.XmlOperator
{
    /// <summary>
    /// Puts the class in a named xUnit collection, so it never runs in parallel with other classes
    /// in that collection while they use the same static helpers.
    /// </summary>
    [Collection("clsXmlDocument")]
    public class XmlOperatorTests
    {
        const string Config = "<configuration><pinpad><port>/dev/ttyS0</port><timeout>30</timeout></pinpad></configuration>";

        [Fact]
        public void DocumentIsLoadedReadChangedAndSaved()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Config);

            Assert.True(clsXmlDocument.load(file));
            Assert.Equal("/dev/ttyS0", clsXmlDocument.getSingleParam("pinpad", "port", "COM1"));
            // The pinpad section has no baud element, so the call returns the supplied default
            // instead.
            Assert.Equal("COM1", clsXmlDocument.getSingleParam("pinpad", "baud", "COM1"));
            // The ampersand checks that the value is escaped when saved and comes back unchanged
            // after the reload.
            clsXmlDocument.setSingleParam("pinpad", "port", "/tmp/R&D/pinpad");
            Assert.True(clsXmlDocument.save());

            Assert.True(clsXmlDocument.load(file));
            Assert.Equal("/tmp/R&D/pinpad", clsXmlDocument.getSingleParam("pinpad", "port", ""));
            File.Delete(file);
            // Once the file is deleted, load reports failure and leaves a non-empty error message.
            Assert.False(clsXmlDocument.load(file));
            Assert.NotEmpty(clsXmlDocument.message);
        }

        [Fact]
        public void WriterChangesAParameterAndSavesItAsAnotherFile()
        {
            string file = Path.GetTempFileName(), copy = Path.GetTempFileName();
            File.WriteAllText(file, Config);

            Assert.True(clsXmlWriter.load(file));
            clsXmlWriter.setSingleParam("pinpad", "timeout", "45");
            Assert.True(clsXmlWriter.saveAs(copy));

            Assert.True(clsXmlDocument.load(copy));
            Assert.Equal("45", clsXmlDocument.getSingleParam("pinpad", "timeout", ""));
            // The original file must still hold the exact starting text, which shows that saveAs
            // wrote the change only to the copy.
            Assert.Equal(Config, File.ReadAllText(file));
            File.Delete(file);
            File.Delete(copy);
        }

        [Fact]
        public void DaltalinRequestIsSerializedAndAResponseDeserialized()
        {
            var request = new ExecuteTransactionsRequest
            {
                Header = new ExecuteTransactionsRequestHeader(),
                Content = new ExecuteTransactionsRequestContent { RequestFields = new List<Field> { new Field { Id = 2, Value = "4111111111111111=2512" } } }
            };

            string xml = clsXmlSerializer.SerializeObject(request);

            Assert.StartsWith("<?xml", xml);
            // Line breaks and spaces are removed so the check does not depend on the serializer's
            // indentation.
            Assert.Contains("<RequestFields><Field><Id>2</Id><Value>4111111111111111=2512</Value></Field></RequestFields>", xml.Replace("\r", "").Replace("\n", "").Replace(" ", ""));

            // The result is cast because the type to deserialize is passed in at run time.
            var response = (HiperResponse)clsXmlSerializer.DeserializeObject(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><response><header><id>7</id><operation_code>CONSULTA</operation_code><success>true</success></header>"
                + "<content><response_code>00</response_code><message>APROBADA</message>"
                + "<data><invoice><code>F1</code><amount>1234.50</amount></invoice></data></content></response>", typeof(HiperResponse));

            Assert.Equal("CONSULTA", response.header.operation_code);
            Assert.Equal("00", response.content.response_code);
            Assert.Equal("1234.50", response.content.data.invoice[0].amount);
        }
    }
}
