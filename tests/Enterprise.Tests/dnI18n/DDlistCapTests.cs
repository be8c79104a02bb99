/*
 * Checks the caption lists DDlistCap builds from its resources. The tests cover whole lists
 * fetched by index constant, the TryGetListCap form with its "EMPTY" marker for unknown names,
 * single captions fetched by position, and that ListStringKeysForListCaption pairs every caption
 * with one code.
 */
using System;
using System.Linq;
using Xunit;
using DDlistCap = dnI18n.DDlistCap;

namespace Enterprise.Tests.dnI18n
{
    // The captions come through the two ResourceManagers (dnI18n's and mellaVio's), whose shipped
    // texts are the keys themselves.
    public class DDlistCapTests
    {
        [Fact]
        public void GetListCap_ReadsEachCaptionFromItsResources()
        {
            Assert.Equal(new[] { "_tcbkeineangabe", "_tcbohne_preise", "_tcbmit_preisen" },
                DDlistCap.GetListCap(DDlistCap.LISTCAPINDEX_akdlspreis));
        }

        [Fact]
        public void TryGetListCap_KnownList_GivesItsCaptions()
        {
            Assert.True(DDlistCap.TryGetListCap(DDlistCap.LISTCAPINDEX_aHdmainHdzeiteinh, out var values));
            // The first caption is a single space, and it is kept as an entry of its own.
            Assert.Equal(new[] { " ", "_tsg_976", "_tsg_1701", "ResourceText2405" }, values);
        }

        [Fact]
        public void TryGetListCap_UnknownList_GivesEmptyMarker()
        {
            Assert.False(DDlistCap.TryGetListCap("_keineListe", out var values));
            Assert.Equal(new[] { "EMPTY" }, values);
        }

        [Theory]
        [InlineData(0, "_tsg_1713")]
        [InlineData(4, "")]
        [InlineData(-1, "")]
        public void GetListCapByIndex_GivesCaptionOrEmptyOutsideTheList(int index, string expected)
        {
            // Index 0 gives the first caption; 4 and -1 lie outside the list and give "" instead
            // of throwing.
            Assert.Equal(expected, DDlistCap.GetListCapByIndex(DDlistCap.LISTCAPINDEX_akdMwstkz, index));
        }

        [Fact]
        public void GetListCapByIndex_UnknownList_Throws()
        {
            // Unlike TryGetListCap, GetListCapByIndex does not handle an unknown list name, and
            // the lookup surfaces as NullReferenceException.
            Assert.Throws<NullReferenceException>(() => DDlistCap.GetListCapByIndex("_keineListe", 0));
        }

        // Callers pick the stored code at the position of the chosen caption.
        [Fact]
        public void ListStringKeysForListCaption_HasOneCodePerCaption()
        {
            // Collects the name of every list whose number of captions differs from its number of
            // stored codes; the test passes only when no such list exists.
            var unpaired = DDlistCap.ListStringKeysForListCaption
                .Where(list => DDlistCap.GetListCap(list.Key).Length != list.Value.Length)
                .Select(list => list.Key);
            Assert.Empty(unpaired);
        }
    }
}
