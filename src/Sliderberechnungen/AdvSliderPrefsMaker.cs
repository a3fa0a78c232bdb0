/*
 * Turns the per-section settings from the advanced slider view into the controller preference
 * structure, and builds the chart points and list rows for that view. SetAdvBedPrefs goes through
 * each active section. It maps each speed slider to a target speed of 500 + 50 × slider and
 * derives obstacle, soft-start PWM, current and reverse values from it, writing them into the ref
 * Einstellungen. It then fills the sections past the active count with full-stroke defaults and,
 * when an init drive is active, copies section 0's closing values into it. The two graph methods
 * reuse shared static lists, so each call clears the list handed out by the previous call of the
 * same method.
 */
using OxyPlot;
using System;
using System.Collections.Generic;

namespace ObvoVel.Sliderberechnungen {

    /// <summary>
    /// Dektomiert das Einstellen und Bestimmen der Sliderprefformen in den Erweiterten Einstellungen
    /// </summary>
    internal class AdvSliderPrefsMaker {


        #region static Variabeln

        /// <summary>
        /// Base of the speed mapping used in every method here: a slider value s gives 500 + 50·s,
        /// so s = 20 gives 1500.
        /// </summary>
        private static readonly int safe_min_target_speed = 500;
        private static readonly int safe_target_speed_step = 50;
        private static readonly double safe_min_speed_percentage = 0.08;
        /// <summary>
        /// With the 0.008 factor, a deviation is 40 per point of inverted collision sensitivity. It
        /// is then clamped to at least 400 and at most 95% of the section's target speed.
        /// </summary>
        private static readonly int safe_speed_deviation_max = 5000;
        private static readonly int safe_speed_deviation_min = 400;
        private static readonly double safe_speed_deviation_percentage_max = 0.95;
        private static readonly double safe_speed_deviation_percentage_min = 0.008;
        private static readonly int safe_max_speed_add = 1000;
        private static readonly int safe_diff_speed_at_start_add = 1000;
        /// <summary>
        /// Bounds of the start PWM percentage: soft start 0 uses the 30..90 range, and a non-zero
        /// soft start slides the upper end toward 40 and the lower end toward 8.
        /// </summary>
        private static readonly int safe_soft_start_min_pwm_percentage_max = 40;
        private static readonly int safe_soft_start_min_pwm_percentage_min = 8;
        private static readonly int safe_soft_start_max_pwm_percentage_max = 90;
        private static readonly int safe_soft_start_max_pwm_percentage_min = 30;
        #endregion

        /// <summary>
        /// Shared return buffers of the graph methods; a caller that keeps a returned list sees it
        /// emptied and refilled by the next call.
        /// </summary>
        private static readonly List<DataPoint> speedOpeningListe = new List<DataPoint>();
        private static readonly List<DataPoint> speedClosingListe = new List<DataPoint>();


        /// <summary>
        /// Fills every section table of vorEinstellungen from advPrefs and always returns true. The
        /// stroke, obstacle, reverse and current arrays must hold at least NumSections entries.
        /// NumSections must be at least 1 whenever maxCurrentClosing has entries, because the
        /// trailing loop reads index NumSections - 1.
        /// </summary>
        public static bool SetAdvBedPrefs(AdvAllSectionsEinstellungen advPrefs, ref Einstellungen vorEinstellungen) {
            int pwmOpeningTemp;
            int pwmClosingTemp;

            for(int i = 0;i < advPrefs.NumSections;i++) {
                // Each section's StrokeMax becomes the boundary in all the per-section tables, so
                // they share the same section limits.
                vorEinstellungen.stroke[i].strokePercent = advPrefs.GetAdvancedSection(i).StrokeMax;
                vorEinstellungen.obstacle[i].strokePercent = vorEinstellungen.stroke[i].strokePercent;
                vorEinstellungen.reverse[i].strokePercentOpening = vorEinstellungen.stroke[i].strokePercent;
                vorEinstellungen.reverse[i].strokePercentClosing = vorEinstellungen.stroke[i].strokePercent;
                vorEinstellungen.maxCurrentOpening[i].strokePercent = vorEinstellungen.stroke[i].strokePercent;
                vorEinstellungen.maxCurrentClosing[i].strokePercent = vorEinstellungen.stroke[i].strokePercent;
                

                // Example: SpeedOpen 20 gives 500 + 20·50 = 1500, stored as targetSpeedOpening
                // 7500 after the factor 5 applied to every speed written below.
                int speedOpeningTemp = safe_min_target_speed + (advPrefs.GetAdvancedSection(i).SpeedOpen * safe_target_speed_step);
                int speedClosingTemp = safe_min_target_speed + (advPrefs.GetAdvancedSection(i).SpeedClose * safe_target_speed_step);
                // Closing speeds are negative, and the values derived from them keep that sign.
                // That is why the closing max speed below subtracts the add-on to grow its
                // magnitude.
                speedClosingTemp = speedClosingTemp * (-1);

                vorEinstellungen.stroke[i].targetSpeedOpening = speedOpeningTemp * 5;
                vorEinstellungen.stroke[i].targetSpeedClosing = speedClosingTemp * 5;
                // Minimum speed is 8% of target, rounded before the factor 5: 0.08·1500 = 120
                // gives 600, and the closing value -120 gives -600.
                vorEinstellungen.obstacle[i].minSpeedOpening = (int)(Math.Round(safe_min_speed_percentage * speedOpeningTemp) * 5);
                vorEinstellungen.obstacle[i].minSpeedClosing = (int)(Math.Round(safe_min_speed_percentage * speedClosingTemp) * 5);

                // Example: (1500 + 1000)·5 = 12500 for opening and (-1500 - 1000)·5 = -12500 for
                // closing.
                vorEinstellungen.obstacle[i].maxSpeedOpening = (speedOpeningTemp + safe_max_speed_add) * 5;
                vorEinstellungen.obstacle[i].maxSpeedClosing = (speedClosingTemp - safe_max_speed_add) * 5;
                // Start minimum is 4% of target: 0.04·1500 = 60 gives 300.
                vorEinstellungen.obstacle[i].minSpeedStartOpening = (int)(Math.Round(0.04 * speedOpeningTemp) * 5);
                vorEinstellungen.obstacle[i].minSpeedStartClosing = (int)(Math.Round(0.04 * speedClosingTemp) * 5);
                // Inverts the 1..100 collision slider to 100..1, so a higher detection setting
                // yields a smaller allowed speed deviation.
                int collisionOpeningTemp = 101 - advPrefs.GetAdvancedSection(i).CollisionDetectOpen;
                int collisionClosingTemp = 101 - advPrefs.GetAdvancedSection(i).CollisionDetectClose;
                // Example: CollisionDetectOpen 50 gives 51, so 5000·0.008·51 = 2040. The 95% cap
                // at speed 1500 then lowers it to 1425. The lower clamp runs first, so when 95% of
                // the speed is below 400 the cap wins.
                int speedDiffOpeningTemp = (int)(safe_speed_deviation_max * (safe_speed_deviation_percentage_min * collisionOpeningTemp));
                if(speedDiffOpeningTemp < safe_speed_deviation_min) {
                    speedDiffOpeningTemp = safe_speed_deviation_min;
                }
                if(speedDiffOpeningTemp > speedOpeningTemp * safe_speed_deviation_percentage_max) {
                    speedDiffOpeningTemp = (int)(speedOpeningTemp * safe_speed_deviation_percentage_max);
                }

                // The closing speed is negative, so its magnitude is used for the 95% cap and the
                // closing deviation stays positive.
                int absSpeedClosingTemp = speedClosingTemp;
                if(absSpeedClosingTemp < 0) {
                    absSpeedClosingTemp *= -1;
                }

                int speedDiffClosingTemp = (int)(safe_speed_deviation_max * (safe_speed_deviation_percentage_min * collisionClosingTemp));
                if(speedDiffClosingTemp < safe_speed_deviation_min) {
                    speedDiffClosingTemp = safe_speed_deviation_min;
                }
                if(speedDiffClosingTemp > absSpeedClosingTemp * safe_speed_deviation_percentage_max) {
                    speedDiffClosingTemp = (int)(absSpeedClosingTemp * safe_speed_deviation_percentage_max);
                }
                // The same positive deviation feeds both diff and target-deviation fields. The
                // start variant adds 1000 before scaling: 1425 gives 7125 and 12125.
                vorEinstellungen.obstacle[i].diffSpeedClosing = speedDiffClosingTemp * 5;
                vorEinstellungen.obstacle[i].targetSpeedDeviationClosing = speedDiffClosingTemp * 5;
                vorEinstellungen.obstacle[i].diffSpeedStartClosing = (speedDiffClosingTemp + safe_diff_speed_at_start_add) * 5;

                vorEinstellungen.obstacle[i].diffSpeedOpening = speedDiffOpeningTemp * 5;
                vorEinstellungen.obstacle[i].targetSpeedDeviationOpening = speedDiffOpeningTemp * 5;
                vorEinstellungen.obstacle[i].diffSpeedStartOpening = (speedDiffOpeningTemp + safe_diff_speed_at_start_add) * 5;

                // Without soft start, Map is called with input range 1..100 and output range
                // 30..90, with the speed slider as input.
                if(advPrefs.GetAdvancedSection(i).SoftStartOpen == 0) {
                    pwmOpeningTemp = EasySliderPrefsMaker.Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_max_pwm_percentage_max, advPrefs.GetAdvancedSection(i).SpeedOpen);
                    // The reverse PWM uses the speed slider plus 20, and the else branch keeps
                    // that input at 100 for sliders above 80.
                    if(advPrefs.GetAdvancedSection(i).ReverseOpen > 0) { 
                        if(advPrefs.GetAdvancedSection(i).SpeedOpen <= 80) {
                            vorEinstellungen.reverse[i].pwmOpening = EasySliderPrefsMaker.Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_max_pwm_percentage_max, (advPrefs.GetAdvancedSection(i).SpeedOpen + 20));
                        } else {
                            vorEinstellungen.reverse[i].pwmOpening = EasySliderPrefsMaker.Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_max_pwm_percentage_max, 100);
                        }
                        // Scales the percentage by 8, and when changeDirectionMotor is false the
                        // opening value is mirrored as 800 minus it. Example: 60 gives 480, which
                        // becomes 320.
                        vorEinstellungen.reverse[i].pwmOpening *= 8;
                        if(!vorEinstellungen.basis.changeDirectionMotor) {
                            vorEinstellungen.reverse[i].pwmOpening = 800 - vorEinstellungen.reverse[i].pwmOpening;
                        }
                    }
                } else {
                    // With soft start, both ends of the output range are themselves mapped from
                    // the soft-start slider, from 90 toward 40 and from 30 toward 8, before the
                    // speed slider is mapped into that narrowed range.
                    int prefMax = EasySliderPrefsMaker.Map(1, 100, safe_soft_start_max_pwm_percentage_max, safe_soft_start_min_pwm_percentage_max, advPrefs.GetAdvancedSection(i).SoftStartOpen);
                    int prefMin = EasySliderPrefsMaker.Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_min_pwm_percentage_min, advPrefs.GetAdvancedSection(i).SoftStartOpen);
                    pwmOpeningTemp = EasySliderPrefsMaker.Map(1, 100, prefMin, prefMax, advPrefs.GetAdvancedSection(i).SpeedOpen);
                    if(advPrefs.GetAdvancedSection(i).ReverseOpen > 0) {
                        if(advPrefs.GetAdvancedSection(i).SpeedOpen <= 80) {
                            vorEinstellungen.reverse[i].pwmOpening = EasySliderPrefsMaker.Map(1, 100, prefMin, prefMax, (advPrefs.GetAdvancedSection(i).SpeedOpen + 20));
                        } else {
                            vorEinstellungen.reverse[i].pwmOpening = EasySliderPrefsMaker.Map(1, 100, prefMin, prefMax, 100);
                        }
                        vorEinstellungen.reverse[i].pwmOpening *= 8;
                        if(!vorEinstellungen.basis.changeDirectionMotor) {
                            vorEinstellungen.reverse[i].pwmOpening = 800 - vorEinstellungen.reverse[i].pwmOpening;
                        }
                    }
                }

                // The closing side follows the opening rules, except that the 800-mirroring
                // applies when changeDirectionMotor is true rather than false.
                if(advPrefs.GetAdvancedSection(i).SoftStartClose == 0) {
                    pwmClosingTemp = EasySliderPrefsMaker.Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_max_pwm_percentage_max, advPrefs.GetAdvancedSection(i).SpeedClose);
                    if(advPrefs.GetAdvancedSection(i).ReverseClose > 0) {
                        if(advPrefs.GetAdvancedSection(i).SpeedClose <= 80) {
                            vorEinstellungen.reverse[i].pwmClosing = EasySliderPrefsMaker.Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_max_pwm_percentage_max, (advPrefs.GetAdvancedSection(i).SpeedClose + 20));
                        } else {
                            vorEinstellungen.reverse[i].pwmClosing = EasySliderPrefsMaker.Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_max_pwm_percentage_max, 100);
                        }
                        vorEinstellungen.reverse[i].pwmClosing *= 8;
                        if(vorEinstellungen.basis.changeDirectionMotor) {
                            vorEinstellungen.reverse[i].pwmClosing = 800 - vorEinstellungen.reverse[i].pwmClosing;
                        }
                    }
                } else {
                    int prefMax = EasySliderPrefsMaker.Map(1, 100, safe_soft_start_max_pwm_percentage_max, safe_soft_start_min_pwm_percentage_max, advPrefs.GetAdvancedSection(i).SoftStartClose);
                    int prefMin = EasySliderPrefsMaker.Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_min_pwm_percentage_min, advPrefs.GetAdvancedSection(i).SoftStartClose);
                    pwmClosingTemp = EasySliderPrefsMaker.Map(1, 100, prefMin, prefMax, advPrefs.GetAdvancedSection(i).SpeedClose);
                    if(advPrefs.GetAdvancedSection(i).ReverseClose > 0) {
                        if(advPrefs.GetAdvancedSection(i).SpeedClose <= 80) {
                            vorEinstellungen.reverse[i].pwmClosing = EasySliderPrefsMaker.Map(1, 100, prefMin, prefMax, (advPrefs.GetAdvancedSection(i).SpeedClose + 20));
                        } else {
                            vorEinstellungen.reverse[i].pwmClosing = EasySliderPrefsMaker.Map(1, 100, prefMin, prefMax, 100);
                        }
                        vorEinstellungen.reverse[i].pwmClosing *= 8;
                        if(vorEinstellungen.basis.changeDirectionMotor) {
                            vorEinstellungen.reverse[i].pwmClosing = 800 - vorEinstellungen.reverse[i].pwmClosing;
                        }
                    }
                }


                // pwmOpeningTemp and pwmClosingTemp are assigned in both soft-start branches. Each
                // start PWM gets the same ×8 scaling and opposite-direction mirroring as its
                // reverse PWM.
                vorEinstellungen.stroke[i].startPWMOpening = pwmOpeningTemp;
                vorEinstellungen.stroke[i].startPWMOpening *= 8;
                if(!vorEinstellungen.basis.changeDirectionMotor) {
                    vorEinstellungen.stroke[i].startPWMOpening = 800 - vorEinstellungen.stroke[i].startPWMOpening;
                }
                
                vorEinstellungen.stroke[i].startPWMClosing = pwmClosingTemp;
                vorEinstellungen.stroke[i].startPWMClosing *= 8;
                if(vorEinstellungen.basis.changeDirectionMotor) {
                    vorEinstellungen.stroke[i].startPWMClosing = 800 - vorEinstellungen.stroke[i].startPWMClosing;
                }

                // Current limits are copied per direction without scaling.
                vorEinstellungen.maxCurrentClosing[i].maximalCurrent = advPrefs.GetAdvancedSection(i).MaxCurrentClose;
                vorEinstellungen.maxCurrentOpening[i].maximalCurrent = advPrefs.GetAdvancedSection(i).MaxCurrentOpen;

                // Reverse is on only for a positive slider, with a fixed time of 6000. The hall
                // count is that percentage of basis.numHallsOpen with integer truncation: 30 with
                // 250 halls gives 75.
                if(advPrefs.GetAdvancedSection(i).ReverseOpen > 0) {
                    vorEinstellungen.reverse[i].isReverseOpening = true;
                    vorEinstellungen.reverse[i].timeOpening = 6000;
                    vorEinstellungen.reverse[i].hallNumberOpening = (advPrefs.GetAdvancedSection(i).ReverseOpen * vorEinstellungen.basis.numHallsOpen) / 100;
                } else {
                    // When reverse is off, the time and hall fields keep whatever they held
                    // before.
                    vorEinstellungen.reverse[i].isReverseOpening = false;
                }

                // The closing reverse uses the same hall base, time and truncation as opening.
                if(advPrefs.GetAdvancedSection(i).ReverseClose > 0) {
                    vorEinstellungen.reverse[i].isReverseClosing = true;
                    vorEinstellungen.reverse[i].timeClosing = 6000;
                    vorEinstellungen.reverse[i].hallNumberClosing = (advPrefs.GetAdvancedSection(i).ReverseClose * vorEinstellungen.basis.numHallsOpen) / 100;
                } else {
                    vorEinstellungen.reverse[i].isReverseClosing = false;
                }
            }
            
            // Sections past the active count get a stroke of 100 in each table; their speed and
            // PWM fields are left as they were.
            for(int i = advPrefs.NumSections; i < vorEinstellungen.stroke.Length; i++) {
                vorEinstellungen.stroke[i].strokePercent = 100;
            }

            

            for(int i = advPrefs.NumSections; i < vorEinstellungen.obstacle.Length; i++) { 
                vorEinstellungen.obstacle[i].strokePercent = 100;
            }

            // Inactive sections inherit the last active section's current limits. The loop bound
            // is the closing array's length, so maxCurrentOpening must be at least as long.
            for(int i = advPrefs.NumSections; i < vorEinstellungen.maxCurrentClosing.Length; i++) {
                vorEinstellungen.maxCurrentClosing[i].strokePercent = 100;
                vorEinstellungen.maxCurrentClosing[i].maximalCurrent = vorEinstellungen.maxCurrentClosing[advPrefs.NumSections - 1].maximalCurrent;

                vorEinstellungen.maxCurrentOpening[i].strokePercent = 100;
                vorEinstellungen.maxCurrentOpening[i].maximalCurrent = vorEinstellungen.maxCurrentOpening[advPrefs.NumSections - 1].maximalCurrent;
            }

            // Reverse is switched off on every inactive section.
            for(int i = advPrefs.NumSections; i < vorEinstellungen.reverse.Length; i++) {
                vorEinstellungen.reverse[i].isReverseClosing = false;
                vorEinstellungen.reverse[i].isReverseOpening = false;
                vorEinstellungen.reverse[i].strokePercentOpening = 100;
                vorEinstellungen.reverse[i].strokePercentClosing = 100;
            }

            // The init drive takes section 0's closing target speed, start PWM, current and
            // minimum speed, plus the closing max time, so it carries the negative closing speed
            // sign.
            if(vorEinstellungen.basis.isInitDriveActive) {
                vorEinstellungen.init_drive.targetSpeed = vorEinstellungen.stroke[0].targetSpeedClosing;
                vorEinstellungen.init_drive.startPWM = vorEinstellungen.stroke[0].startPWMClosing;
                vorEinstellungen.init_drive.maximumTime = vorEinstellungen.maxTime.maxTimeClosing;
                vorEinstellungen.init_drive.maximalCurrent = vorEinstellungen.maxCurrentClosing[0].maximalCurrent;
                vorEinstellungen.init_drive.minSpeed = vorEinstellungen.obstacle[0].minSpeedClosing;
            }

            return true;
        }

        /// <summary>
        /// Returns (stroke, speed) points for the opening chart in the unscaled, positive speed
        /// units. The first section adds an extra point at stroke 0. Example: speeds [20, 40] and
        /// strokes [50, 100] give (0,1500), (50,1500), (100,2500). Equal neighbouring strokes are
        /// accepted.
        /// </summary>
        public static List<DataPoint> GetGraficPointsOpening(int[] sliderSpeedValues, int[] strokeValues, int numaktivSections) {
            speedOpeningListe.Clear();
            for(int i = 0; i < numaktivSections; i++) {
                int tempSpeedValue =safe_min_target_speed + (sliderSpeedValues[i] * safe_target_speed_step);
                if(i == 0) {
                    speedOpeningListe.Add(new DataPoint(0, tempSpeedValue));
                } else if(strokeValues[i] < strokeValues[i-1]) {
                    // Any stroke smaller than the previous one empties the list and returns it at
                    // once, so an empty result marks an invalid section order.
                    speedOpeningListe.Clear();
                    return speedOpeningListe;
                }
                speedOpeningListe.Add(new DataPoint(strokeValues[i], tempSpeedValue));
            }
            return speedOpeningListe;
        }

        /// <summary>
        /// Same point building as the opening chart but with its own buffer, and closing speeds
        /// here are positive rather than negated.
        /// </summary>
        public static List<DataPoint> GetGraficPointsClosing(int[] sliderSpeedValues, int[] strokeValues, int numaktivSections) {
            speedClosingListe.Clear();
            for(int i = 0; i < numaktivSections; i++) {
                int tempSpeedValue = safe_min_target_speed + (sliderSpeedValues[i] * safe_target_speed_step);
                if(i == 0) {
                    speedClosingListe.Add(new DataPoint(0, tempSpeedValue));
                } else if(strokeValues[i] < strokeValues[i-1]) {
                    speedClosingListe.Clear();
                    return speedClosingListe;
                }
                speedClosingListe.Add(new DataPoint(strokeValues[i], tempSpeedValue));
            }
            return speedClosingListe;
        }

        /// <summary>
        /// Returns the unscaled, positive target speed of one section, without the factor 5 or
        /// closing sign used in SetAdvBedPrefs.
        /// </summary>
        public static int GetTargetSpeedOpenSec(int section, AdvAllSectionsEinstellungen advPrefs) {
            return safe_min_target_speed + (advPrefs.GetAdvancedSection(section).SpeedOpen * safe_target_speed_step);
        }
        public static int GetTargetSpeedCloseSec(int section, AdvAllSectionsEinstellungen advPrefs) {
            return safe_min_target_speed + (advPrefs.GetAdvancedSection(section).SpeedClose * safe_target_speed_step);
        }

        /// <summary>
        /// Builds two rows per section: all opening rows first, then all closing rows, so with 3
        /// sections row i is opening and row i + 3 is closing for the same section.
        /// </summary>
        public static List<AdvSecListElement> GetListViewElements(AdvAllSectionsEinstellungen advPrefs) {
            List<AdvSecListElement> listDaten = new List<AdvSecListElement>();
            List<AdvSecListElement> listDatenClose = new List<AdvSecListElement>();
            int tempStart = 0;

            for(int i = 0;i < advPrefs.NumSections; i++) {
                int speedOpeningTemp = safe_min_target_speed + (advPrefs.GetAdvancedSection(i).SpeedOpen * safe_target_speed_step);
                int speedClosingTemp = safe_min_target_speed + (advPrefs.GetAdvancedSection(i).SpeedClose * safe_target_speed_step);
                
                // The stroke text runs from the previous section's StrokeMax + 1 to this one's;
                // StrokeMax values 40 and 100 give "[0 - 40]" and "[41 - 100]".
                AdvSecListElement openingRow = new AdvSecListElement {Direction = "Opening", MaxCurrent = advPrefs.GetAdvancedSection(i).MaxCurrentOpen, SoftStart = advPrefs.GetAdvancedSection(i).SoftStartOpen, Collision = advPrefs.GetAdvancedSection(i).CollisionDetectOpen, Section = i + 1, Stroke = ("[" + tempStart + " - " + advPrefs.GetAdvancedSection(i).StrokeMax + "]"), Speed = speedOpeningTemp};

                AdvSecListElement closingRow = new AdvSecListElement { Direction = "Closing", MaxCurrent = advPrefs.GetAdvancedSection(i).MaxCurrentClose, SoftStart = advPrefs.GetAdvancedSection(i).SoftStartClose, Collision = advPrefs.GetAdvancedSection(i).CollisionDetectClose, Section = i + 1, Stroke = ("[" + tempStart + " - " + advPrefs.GetAdvancedSection(i).StrokeMax + "]"), Speed = speedClosingTemp};

                // Updated only after both rows are built, so opening and closing of a section show
                // the same range.
                tempStart = advPrefs.GetAdvancedSection(i).StrokeMax + 1;

                listDaten.Add(openingRow);
                listDatenClose.Add(closingRow);
            }
            // Appends the closing rows after all opening rows in section order.
            AdvSecListElement[] tempdata = listDatenClose.ToArray();
            for(int i = 0;i < tempdata.Length; i++) { 
                listDaten.Add(tempdata[i]);
            }

            return listDaten;
        }
    }
}
