/*
 * Tests the regulations logic beneath the view. BralevoRegulationsVM supplies the rows for
 * recreational and commercial flights and raises change notices, BralevoRegulationsPage handles
 * the binding context it is given, and RegulationsWithLinks derives a row's visibility flags,
 * indent and bullet glyph from Indent and its heading flags. The class derives PlatformTest, so
 * each test gets a new platform object, and the last test relies on that to see that no link was
 * opened.
 */
using System.Collections.Generic;
using System.Linq;
using AA.Guardian.Common.ViewModels;
using BRALEVO.Common;
using BRALEVO.Common.ViewModels;
using BRALEVO.TextResources;
using Xamarin.Forms;
using Xunit;

namespace BRALEVO.Tests
{
    public class RuleTests : PlatformTest
    {
        /// <summary>
        /// Lets a test raise a change for a property other than CommercialFlight.
        /// </summary>
        class FlyNowWithOtherChange : FlyNowVMV2
        {
            public void RaiseOther() => OnPropChanged("Other");
        }

        [Fact]
        public void RecreationalListEndsWithTheEuropeanSectionAndCommercialHasNone()
        {
            var flyNow = new FlyNowVMV2();
            var vm = new BralevoRegulationsVM(flyNow);

            var recreational = vm.RegulationsToDisplay;
            // Index 11 holds rule 10, because indexes 0 and 1 come before the numbered rules.
            Assert.Equal(BralevoTextResources.FlyNow_Regulations_Recreational_10, recreational[11].Text);
            // A blank normal-text row separates the rules from the European section heading at
            // index 13.
            Assert.True(recreational[12].IsNormalText && recreational[12].Text == string.Empty);
            Assert.True(recreational[13].IsHeading && recreational[13].Text == BralevoTextResources.NewEuropeanRules_Title);
            Assert.Equal(BralevoTextResources.NewEuropeanRules_AppliesAsPer, recreational.Last().Text);
            // A second read gives the same number of rows.
            Assert.Equal(recreational.Count, vm.RegulationsToDisplay.Count);

            // The next read reflects the new flag; no event handling is needed for this.
            flyNow.CommercialFlight = true;
            var commercial = vm.RegulationsToDisplay;
            Assert.DoesNotContain(commercial, row => row.Text == BralevoTextResources.NewEuropeanRules_Title);
            Assert.Equal(BralevoTextResources.FlyNow_Regulations_Commerical_9, commercial.Last().Text);
        }

        [Fact]
        public void OnlyACommercialFlightChangeRaisesRegulationsToDisplay()
        {
            var flyNow = new FlyNowWithOtherChange();
            var raised = new List<string>();
            new BralevoRegulationsVM(flyNow).PropertyChanged += (sender, args) => raised.Add(args.PropertyName);

            flyNow.RaiseOther();
            flyNow.CommercialFlight = true;

            // The "Other" change is not passed on, and the flag change raises exactly one
            // RegulationsToDisplay notice.
            Assert.Equal(new[] { nameof(BralevoRegulationsVM.RegulationsToDisplay) }, raised);
        }

        [Fact]
        public void PageWrapsAFlyNowVMV2OnceAndLeavesOtherContextsAlone()
        {
            var page = new BralevoRegulationsPage();
            var flyNow = new FlyNowVMV2();
            var subclass = new FlyNowWithOtherChange();

            page.BindingContext = flyNow;
            // A plain FlyNowVMV2 is wrapped in a BralevoRegulationsVM that keeps it as FlyNowVM.
            Assert.Same(flyNow, Assert.IsType<BralevoRegulationsVM>(page.BindingContext).FlyNowVM);

            page.BindingContext = subclass;
            // A derived view model is left as set, so the wrapping applies only to FlyNowVMV2
            // itself.
            Assert.Same(subclass, page.BindingContext);
        }

        [Theory]
        [InlineData(0, false, false, false, true, -30, "")]
        [InlineData(0, true, false, false, false, -30, "")]
        [InlineData(0, false, true, false, false, -30, "")]
        [InlineData(1, false, false, true, false, 0, "• ")]
        [InlineData(2, false, false, true, false, 30, "○ ")]
        [InlineData(3, false, false, true, false, 60, "- ")]
        [InlineData(4, false, false, true, false, 90, "")]
        public void RowLayoutFollowsIndentAndHeadingFlags(int indent, bool heading, bool subHeading, bool bullet, bool normal, double left, string glyph)
        {
            // Rows with no heading flag and indent 0 are normal text; rows with a heading flag are
            // neither normal nor bullet; indent 1 or more makes a bullet. The left margin is 30 ×
            // indent − 30, so indent 3 gives 60. The glyphs for indents 1 to 3 are "• ", "○ " and
            // "- ", and indent 4 has none.
            var row = new RegulationsWithLinks { Indent = indent, IsHeading = heading, IsSubHeading = subHeading };

            Assert.Equal(bullet, row.IsBulletPointText);
            Assert.Equal(normal, row.IsNormalText);
            Assert.Equal(new Thickness(left, 0, 0, 0), row.IndentThickness);
            Assert.Equal(glyph, row.BulletPointText);
        }

        [Fact]
        public void TappingASpanWithNoLinkOpensNothingAndDoesNotThrow()
        {
            var regulations = new HostSettings().CreateFlightReportRegulationsPage;
            regulations.BindingContext = new FlyNowVMV2();

            // Row 1's second span has a tap recognizer but no link.
            var tap = (TapGestureRecognizer)Spans(Rows(regulations)[1])[1].GestureRecognizers.Single();
            tap.Command.Execute(tap.CommandParameter);

            // Still null, because this test's platform object started with no link opened.
            Assert.Null(Platform.LastOpenedUri);
        }
    }
}
