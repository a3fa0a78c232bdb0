/*
 * Checks how slider settings become controller stroke entries. It covers Easy sliders to stroke
 * entries, Advanced sections to stroke, reverse, obstacle and current entries, the section list
 * and graph points, and the editor copying of AdvAllSectionsEinstellungen. Prefs, Easy and
 * TwoSections give the fixed inputs most tests share; the 1000 opening halls of Prefs are what the
 * reverse hall counts are scaled from. The last theory converts Easy sliders into sections and
 * then into stroke entries, and compares the result with the direct Easy path.
 */
using System.Linq;
using ObvoVel.Preferences;
using ObvoVel.Sliderberechnungen;
using OxyPlot;
using Xunit;

namespace ObvoVel.Tests
{
    public class AdvancedSettingsTests
    {
        // The arrays as the settings form builds them: 10 stroke entries, 5 of the others.
        static Einstellungen Prefs(bool changeDirectionMotor = false)
        {
            Einstellungen prefs = EinstellungenMaker.getEmptyPrefs();
            prefs.basis.changeDirectionMotor = changeDirectionMotor;
            prefs.basis.numHallsOpen = 1000;
            return prefs;
        }

        static EasyViewModel Easy(int speedOpen, int speedClose, int softStart, int softStopOpen, int softStopClose)
        {
            return new EasyViewModel { SpeedOpen = speedOpen, SpeedClose = speedClose, SoftStartOpen = softStart, SoftStartClose = softStart, SoftStopOpen = softStopOpen, SoftStopClose = softStopClose, MaxCurrentOpen = 3.5, MaxCurrentClose = 2.5, CollisionDetectOpen = 71, CollisionDetectClose = 71 };
        }

        // Section 1 ends at 30 % and reverses when opening, section 2 reverses when closing.
        static AdvAllSectionsEinstellungen TwoSections()
        {
            var adv = new AdvAllSectionsEinstellungen { NumSections = 2 };
            adv.GetAdvancedSection(0).StrokeMax = 30;
            adv.GetAdvancedSection(0).SpeedOpen = 40;
            adv.GetAdvancedSection(0).SpeedClose = 20;
            adv.GetAdvancedSection(0).ReverseOpen = 25;
            adv.GetAdvancedSection(1).ReverseClose = 50;
            adv.GetAdvancedSection(1).MaxCurrentOpen = 4;
            return adv;
        }

        // Speed 40 is 2500, speed 20 is 1500, soft stop 50 keeps 60 % from 82 % (closing: below 18 %).
        // Start PWM 54 % opening and 42 % closing, times 8; one direction is mirrored to 800 - value.
        [Theory]
        [InlineData(0, 0, false, new[] { 100 }, new[] { 12500 }, new[] { -7500 })]
        [InlineData(50, 0, true, new[] { 82, 100 }, new[] { 12500, 7500 }, new[] { -7500, -7500 })]
        [InlineData(0, 50, false, new[] { 0, 18, 100 }, new[] { 12500, 12500, 12500 }, new[] { -7500, -4500, -7500 })]
        public void EasySlidersFillTheStrokeEntriesTheSoftStopsNeed(int softStopOpen, int softStopClose, bool changeDirectionMotor, int[] strokes, int[] speedsOpen, int[] speedsClose)
        {
            Einstellungen prefs = Prefs(changeDirectionMotor);
            Assert.True(EasySliderPrefsMaker.SeteasyBedPrefs(Easy(40, 20, 0, softStopOpen, softStopClose), ref prefs));

            int n = strokes.Length;
            Assert.Equal(strokes, prefs.stroke.Take(n).Select(s => s.strokePercent));
            Assert.Equal(speedsOpen, prefs.stroke.Take(n).Select(s => s.targetSpeedOpening));
            Assert.Equal(speedsClose, prefs.stroke.Take(n).Select(s => s.targetSpeedClosing));
            // Worked through: 54 % × 8 = 432 and 800 − 432 = 368; 42 % × 8 = 336 and 800 − 336 =
            // 464. Without a changed motor direction the opening value is mirrored and the closing
            // one is not; a changed direction swaps which one is mirrored.
            Assert.All(prefs.stroke.Take(n), s => Assert.Equal(changeDirectionMotor ? 432 : 368, s.startPWMOpening));
            Assert.All(prefs.stroke.Take(n), s => Assert.Equal(changeDirectionMotor ? 464 : 336, s.startPWMClosing));
            Assert.All(prefs.stroke.Skip(n), s => Assert.Equal(100, s.strokePercent));
            // The five current entries take the used strokes and are padded with 100; for strokes
            // {0, 18, 100} that gives {0, 18, 100, 100, 100}.
            Assert.Equal(strokes.Concat(Enumerable.Repeat(100, 5 - n)), prefs.maxCurrentOpening.Select(m => m.strokePercent));
            Assert.All(prefs.maxCurrentOpening, m => Assert.Equal(3.5, m.maximalCurrent));
            Assert.All(prefs.maxCurrentClosing, m => Assert.Equal(2.5, m.maximalCurrent));
        }

        [Fact]
        public void AdvancedSectionsSetEndsReversingAndPadTheRest()
        {
            Einstellungen prefs = Prefs();
            // Every flag is set beforehand so the asserts show that SetAdvBedPrefs clears the
            // flags of directions that do not reverse.
            foreach (ReverseEinstellungen r in prefs.reverse)
            {
                r.isReverseOpening = true;
                r.isReverseClosing = true;
            }
            Assert.True(AdvSliderPrefsMaker.SetAdvBedPrefs(TwoSections(), ref prefs));

            Assert.Equal(new[] { 30, 100, 100, 100, 100, 100, 100, 100, 100, 100 }, prefs.stroke.Select(s => s.strokePercent));
            Assert.Equal(new[] { 12500, -7500 }, new[] { prefs.stroke[0].targetSpeedOpening, prefs.stroke[0].targetSpeedClosing });
            // Reverse 25 % of 1000 halls; its PWM is that of speed 40 + 20, i.e. 66 % mirrored: 800 - 528.
            Assert.Equal(new object[] { true, 250, 6000, 272, false }, new object[] { prefs.reverse[0].isReverseOpening, prefs.reverse[0].hallNumberOpening, prefs.reverse[0].timeOpening, prefs.reverse[0].pwmOpening, prefs.reverse[0].isReverseClosing });
            // Section 2 reverses at 50 % of 1000 halls, so 500.
            Assert.Equal(new object[] { false, true, 500 }, new object[] { prefs.reverse[1].isReverseOpening, prefs.reverse[1].isReverseClosing, prefs.reverse[1].hallNumberClosing });
            Assert.All(prefs.reverse.Skip(2), r => Assert.Equal(new object[] { false, false, 100 }, new object[] { r.isReverseOpening, r.isReverseClosing, r.strokePercentOpening }));
            Assert.All(prefs.obstacle.Skip(2), o => Assert.Equal(100, o.strokePercent));
            // The entries past the two sections take stroke 100 and the last section's opening
            // current, 4.
            Assert.All(prefs.maxCurrentOpening.Skip(2), m => Assert.Equal(new[] { 100, 4.0 }, new[] { m.strokePercent, m.maximalCurrent }));
        }

        [Fact]
        public void SectionListShowsOpeningRowsThenClosingRows()
        {
            var rows = AdvSliderPrefsMaker.GetListViewElements(TwoSections());

            // Section 2 starts one past the end of section 1 (31). Its speed 500 is slider 0 (500
            // + 50 × 0), since TwoSections never sets it.
            Assert.Equal(new[] { "Opening 1 [0 - 30] 2500", "Opening 2 [31 - 100] 500", "Closing 1 [0 - 30] 1500", "Closing 2 [31 - 100] 500" },
                rows.Select(r => r.Direction + " " + r.Section + " " + r.Stroke + " " + r.Speed));
        }

        [Fact]
        public void GraphOfAFallingStrokeIsEmpty()
        {
            // Read from the points, the first array gives slider speeds and the second stroke
            // ends. Speed 40 (2500) holds from 0 to 40 %, and speed 20 (1500) is reached at 60 %.
            // With stroke ends falling from 60 to 40, the closing graph has no points.
            Assert.Equal(new[] { new DataPoint(0, 2500), new DataPoint(40, 2500), new DataPoint(60, 1500) }, AdvSliderPrefsMaker.GetGraficPointsOpening(new[] { 40, 20 }, new[] { 40, 60 }, 2));
            Assert.Empty(AdvSliderPrefsMaker.GetGraficPointsClosing(new[] { 40, 20 }, new[] { 60, 40 }, 2));
        }

        [Fact]
        public void OpeningASectionShowsItAndStoresTheEditorIntoTheSectionLeft()
        {
            var adv = TwoSections();
            adv.GetAdvancedSection(1).SpeedClose = 70;
            // As the bound sliders do: every change of the editor is stored into the active section.
            adv.ActiveModel.PropertyChanged += (s, e) => adv.CopyfromActiveValues(adv.ActiveIndex);
            adv.SetActiveModel(0, false);
            adv.ActiveModel.SpeedOpen = 10;
            // ActiveIndex is still 0 when the editor is stored here, so the 10 lands in section 0
            // before section 1 is loaded.
            adv.SetActiveModel(1, true);

            Assert.Equal(new[] { 10, 20, 0, 70, 4.0 }, new[] { adv.GetAdvancedSection(0).SpeedOpen, adv.GetAdvancedSection(0).SpeedClose, adv.GetAdvancedSection(1).SpeedOpen, adv.GetAdvancedSection(1).SpeedClose, adv.GetAdvancedSection(1).MaxCurrentOpen });
            Assert.Equal(new[] { 1, 0, 70, 4.0 }, new[] { adv.ActiveIndex, adv.ActiveModel.SpeedOpen, adv.ActiveModel.SpeedClose, adv.ActiveModel.MaxCurrentOpen });
        }

        [Fact]
        public void AddedSectionIsACopyOfItsPredecessor()
        {
            var adv = TwoSections();
            adv.NumSections = 3;
            adv.CopySectionToIndex(adv.GetAdvancedSection(1), 2);
            // The change to the source comes after the copy. The assert below shows that section 2
            // keeps the earlier StrokeMax of 100.
            adv.GetAdvancedSection(1).StrokeMax = 99;

            Assert.Equal(new[] { 100.0, 4.0, 50 }, new[] { adv.GetAdvancedSection(2).StrokeMax, adv.GetAdvancedSection(2).MaxCurrentOpen, adv.GetAdvancedSection(2).ReverseClose });
        }

        // Soft stop 10 keeps 93 % of the speed, which lies between slider steps.
        [Theory]
        [InlineData(0, 0, 1)]
        [InlineData(10, 0, 2)]
        [InlineData(0, 10, 3)]
        [InlineData(10, 10, 4)]
        public void EasySettingsConvertedToSectionsGiveTheSameStroke(int softStopOpen, int softStopClose, int numSections)
        {
            // Speed 37 is 500 + 50 × 37 = 2350, stored as 11750. With soft stop 10, 93 % of that
            // falls between slider steps, so the conversion back rounds.
            EasyViewModel easy = Easy(37, 23, 60, softStopOpen, softStopClose);
            Einstellungen easyPrefs = Prefs();
            EasySliderPrefsMaker.SeteasyBedPrefs(easy, ref easyPrefs);

            var adv = new AdvAllSectionsEinstellungen();
            AdvancedSliderofEasyModusMaker.SetAdvancedPrefs(adv, easy);
            // The section count is 1, plus 1 for an opening soft stop, plus 2 for a closing soft
            // stop: 1, 2, 3 and 4 for the four rows.
            Assert.Equal(numSections, adv.NumSections);
            Einstellungen advPrefs = Prefs();
            AdvSliderPrefsMaker.SetAdvBedPrefs(adv, ref advPrefs);

            // All ten stroke ends must match, including the entries past the used ones.
            Assert.Equal(easyPrefs.stroke.Select(s => s.strokePercent), advPrefs.stroke.Select(s => s.strokePercent));
            for (int i = 0; i < numSections; i++)
            {
                // Half a slider step, stored x5: 25 * 5.
                Assert.InRange(advPrefs.stroke[i].targetSpeedOpening - easyPrefs.stroke[i].targetSpeedOpening, -125, 125);
                Assert.InRange(advPrefs.stroke[i].targetSpeedClosing - easyPrefs.stroke[i].targetSpeedClosing, -125, 125);
            }
        }
    }
}
