using System.IO;
using Tekla.Structures;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;

namespace CS_Advanced_Model_Labels.Tests
{
    /// <summary>The file name the owner dialog asks FileNameGenerator for, for a part of the model file.</summary>
    public class FileNameGeneratorTests
    {
        static string Dir => Path.GetDirectoryName(typeof(FileNameGeneratorTests).Assembly.Location);

        static string Name(string mask)
        {
            Runner.Open(Path.Combine(Dir, "labels.model"));
            var part = (Part)new Model().SelectModelObject(new Identifier(1));
            return new FileNameGenerator(part, mask, 1).GetExportFileName();
        }

        [Fact]
        public void NameOfABeamFromItsPositionsProfileAndPhase()
        {
            Assert.Equal("A1-HEA300_2", Name("btnAssPosition,null,null;btnDash,null,null;btnTemplate,PROFILE,null;btnUnderline,null,null;btnPhase,null,null"));
        }

        [Fact]
        public void LengthIndexCutsItsPieceAndTextIsTakenAsItIs()
        {
            // Index 3 is "(3)", index 0 (" ") has no number: no cut.
            Assert.Equal("HEA,p1LABEL", Name("btnTemplate,PROFILE,3;btnComma,null,null;btnPartPosition,null,0;btnText,LABEL,null"));
        }

        [Fact]
        public void TemplatePropertyThePartLacksAddsNothing()
        {
            Assert.Equal("p1-", Name("btnPartPosition,null,null;btnTemplate,NO_SUCH_PROPERTY,null;btnDash,null,null"));
        }
    }
}
