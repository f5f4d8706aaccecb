using System;
using CS_Parts_From_Excel__ML057_;
using Xunit;

namespace CS_Parts_From_Excel__ML057_.Tests
{
    /// <summary>
    /// The constants of the parts-from-spreadsheet tool, read as the tool (not in the repo) would read them. The lists
    /// are filled from hidden strings, which read here as their numbers.
    /// </summary>
    public class ConstantsTests
    {
        [Fact]
        public void ListBoxLabels_AreFilledFromTheHiddenStrings()
        {
            Assert.Equal(15, Constants.ListBoxItems.Length);
            Assert.Equal(7, Constants.StaticListBoxItems.Length);
            Assert.Equal(new[] { "39396", "39375", "39220", "39195", "39181", "39287", "39251", "39252", "39235",
                                 "34492", "34475", "34459", "34450", "34434", "34436" }, Constants.ListBoxItems);
            Assert.Equal(new[] { "34551", "34543", "34534", "34521", "34515", "34507", "34499" }, Constants.StaticListBoxItems);
            Assert.Equal(16, Constants.staticItemStartIndex);
            Assert.Equal(7, Constants.m_UDA_i);
        }

        [Fact]
        public void OldHeaderPosition_PointsAtTheLastThreeHeaderTexts()
        {
            Assert.Equal(23, Constants.HeaderTexts.Length);
            Assert.Equal(15, Constants.OldHeaderTexts.Length);
            Assert.Equal("34363", Constants.HeaderTexts[0]);
            Assert.Equal("34583", Constants.OldHeaderTexts[0]);
            Assert.Equal("33961", Constants.OldHeaderTexts[14]);

            string[] atOldPositions = Array.ConvertAll(Constants.OldHeaderPosition, i => Constants.HeaderTexts[i]);
            Assert.Equal(new[] { "34607", "34599", "34591" }, atOldPositions);
            Assert.Equal(Constants.HeaderTexts.Length - 1, Constants.OldHeaderPosition[2]);
        }

        [Fact]
        public void Separator_JoinsAndSplits_AndUdaPrefixKeepsItsSpace()
        {
            string[] values = { "BEAM", "HEA200", "S235JR", "" };
            string joined = string.Join(Constants.charSeparator, values);
            Assert.Equal("BEAM#HEA200#S235JR#", joined);
            Assert.Equal(values, joined.Split(new[] { Constants.charSeparator }, StringSplitOptions.None));

            Assert.Equal("UDA NAME", Constants.udaConst + "NAME");
            Assert.Equal("NAME", (Constants.udaConst + "NAME").Substring(Constants.udaConst.Length));
        }
    }
}
