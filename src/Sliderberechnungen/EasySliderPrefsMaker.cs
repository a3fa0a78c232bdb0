/*
 * Turns the easy-mode slider values into detailed drive settings and computes the speed curves
 * shown for them. SeteasyBedPrefs rewrites a prepared Einstellungen in place. It counts the stroke
 * sections that the soft stop choices need, fills those sections with speeds, obstacle limits,
 * start PWM and current limits, sets the remaining sections to 100 percent, and can copy the
 * closing values into the init drive. Map rescales slider values for both paths. The graph methods
 * refill static lists and return them, so each call replaces the points returned by that method's
 * previous call.
 */
using Newtonsoft.Json;
using OxyPlot;
using ObvoVel.Preferences;
using System.Collections.Generic;

namespace ObvoVel.Sliderberechnungen
{
    class EasySliderPrefsMaker
    {
        /// <summary>
        /// Speeds are derived as 500 plus 50 per slider step, and the 0.08 share sets each obstacle
        /// minimum speed to 8 percent of the target.
        /// </summary>
        static readonly int safe_min_target_speed = 500;
        static readonly int safe_target_speed_step = 50;
        static readonly double safe_min_speed_percentage = 0.08;

        /// <summary>
        /// The allowed speed deviation is 5000 * 0.008, or 40, per step of the inverted collision
        /// value. It is then clamped to at least 400 and at most 95 percent of the section speed.
        /// </summary>
        private static readonly int safe_speed_deviation_max = 5000;
        private static readonly int safe_speed_deviation_min = 400;
        private static readonly double safe_speed_deviation_percentage_max = 0.95;
        private static readonly double safe_speed_deviation_percentage_min = 0.008;

        static readonly int safe_max_speed_add = 1000;
        private static readonly int safe_diff_speed_at_start_add = 1000;

        /// <summary>
        /// These are soft start PWM bounds in percent. With soft start off, the start PWM spans
        /// 30..90 over the speed slider. With soft start on, both ends shrink toward 8..40 as the
        /// soft start value rises.
        /// </summary>
        private static readonly int safe_soft_start_min_pwm_percentage_max = 40;
        private static readonly int safe_soft_start_min_pwm_percentage_min = 8;

        private static readonly int safe_soft_start_max_pwm_percentage_max = 90;
        private static readonly int safe_soft_start_max_pwm_percentage_min = 30;

        /// <summary>
        /// This is the lowest share of the target speed a soft stop can reach: soft stop 100 maps
        /// to 20 percent and soft stop 1 to 100 percent.
        /// </summary>
        private static readonly int safe_soft_stop_pwm_min = 20;

        public static readonly int safe_tip_to_run_min_rpm = 20;

        /// <summary>
        /// Each graph call clears and refills its list and returns this same instance to every
        /// caller.
        /// </summary>
        private static readonly List<DataPoint> speedOpeningListe = new List<DataPoint>();
        private static readonly List<DataPoint> speedClosingListe = new List<DataPoint>();

        /// <summary>
        /// Fills vorEinstellungen from the easy model and always returns true. It expects arrays
        /// built as getEmptyPrefs builds them, with at least four entries in stroke, obstacle and
        /// both max-current arrays, because up to four sections are written. The order matters:
        /// soft stop handling overwrites single section entries, and the current limits then copy
        /// the final stroke percentages. Moving the current loop earlier would copy percentages
        /// this call has not set yet.
        /// </summary>
        public static bool SeteasyBedPrefs(EasyViewModel easyModel, ref Einstellungen vorEinstellungen)
        {
            //berechnen der Aufbereiteten Zahlenwerte
            int speedClosingABS;
            int speedOpeningABS;
            // Counts the active stroke sections: 1 with no soft stop, 2 with opening soft stop, 3
            // with closing soft stop and 4 with both. Sections from this index on are filled as
            // inactive.
            int steuerung_stroke_index = 1;
            if (easyModel.SoftStopOpen > 0)
                steuerung_stroke_index++;
            if (easyModel.SoftStopClose > 0)
                steuerung_stroke_index += 2;

            //Ruecklaufhandling aus
            for (int i = 0; i < vorEinstellungen.reverse.Length; i++)
            {
                vorEinstellungen.reverse[i].isReverseClosing = false;
                vorEinstellungen.reverse[i].isReverseOpening = false;
            }

            //weite Position
            for (int i = steuerung_stroke_index; i < vorEinstellungen.stroke.Length; i++)
            {
                // Sections past the active count sit at 100 percent with 500 * 5 = 2500 opening
                // and -2500 closing.
                vorEinstellungen.stroke[i].strokePercent = 100;
                vorEinstellungen.stroke[i].targetSpeedOpening = safe_min_target_speed * 5;
                vorEinstellungen.stroke[i].targetSpeedClosing = safe_min_target_speed * (-5);
            }

            //obstacle detection to 100%
            for (int i = 0; i < vorEinstellungen.obstacle.Length; i++)
            {
                vorEinstellungen.obstacle[i].strokePercent = 100;
            }

            // targetSpeed
            speedOpeningABS = safe_min_target_speed + easyModel.SpeedOpen * safe_target_speed_step;
            // Closing speed is made negative from here on, so SpeedClose 50 gives 3000 and then
            // -3000. Every stored speed is multiplied by 5.
            speedClosingABS = safe_min_target_speed + easyModel.SpeedClose * safe_target_speed_step;
            speedClosingABS *= -1;

            for (int i = 0; i < steuerung_stroke_index; i++)
            {
                vorEinstellungen.stroke[i].targetSpeedOpening = speedOpeningABS * 5;
                vorEinstellungen.stroke[i].targetSpeedClosing = speedClosingABS * 5;
            }

            //minSpeed setzen Richtung bbstimmen
            for (int i = 0; i < steuerung_stroke_index; i++)
            {
                // Closing values come out negative because they derive from the negative closing
                // speed. At ±3000, the min speed is Round(240) * 5 = 1200 and -1200, the max speed
                // is (3000 + 1000) * 5 = 20000 and -20000, and the start min speed is 600 and
                // -600. Math.Round rounds halves to even before the factor 5 is applied.
                vorEinstellungen.obstacle[i].minSpeedOpening = (int)(System.Math.Round(safe_min_speed_percentage * speedOpeningABS) * 5);
                vorEinstellungen.obstacle[i].minSpeedClosing = (int)(System.Math.Round(safe_min_speed_percentage * speedClosingABS) * 5);

                vorEinstellungen.obstacle[i].maxSpeedOpening = (speedOpeningABS + safe_max_speed_add) * 5;
                vorEinstellungen.obstacle[i].maxSpeedClosing = (speedClosingABS - safe_max_speed_add) * 5;

                vorEinstellungen.obstacle[i].minSpeedStartOpening = (int)(System.Math.Round(0.04 * speedOpeningABS) * 5);
                vorEinstellungen.obstacle[i].minSpeedStartClosing = (int)(System.Math.Round(0.04 * speedClosingABS) * 5);
            }

            // Inverts the collision sliders so that 1 gives 100 and 100 gives 1. A higher slider
            // value therefore narrows the allowed deviation.
            int temp_obs_sensi_open = 101 - easyModel.CollisionDetectOpen;
            int temp_obs_sensi_close = 101 - easyModel.CollisionDetectClose;

            // Slider 1 yields about 4000, which the upper clamp cuts to 2850 at speed 3000. Slider
            // 100 yields about 40, which is raised to 400. The lower clamp runs first, so if 95
            // percent of the speed were below 400, the upper clamp would win.
            int diffSpeedOpening = (int)(safe_speed_deviation_max * (safe_speed_deviation_percentage_min * temp_obs_sensi_open));
            if (diffSpeedOpening < safe_speed_deviation_min)
                diffSpeedOpening = safe_speed_deviation_min;
            if (diffSpeedOpening > speedOpeningABS * safe_speed_deviation_percentage_max)
                diffSpeedOpening = (int)(speedOpeningABS * safe_speed_deviation_percentage_max);

            // The closing speed is negative, so its magnitude is used for the upper clamp, while
            // the opening clamp uses the speed directly.
            int abs_speed = speedClosingABS;
            if (abs_speed < 0)
                abs_speed *= -1;

            int diffSpeedClosing = (int)(safe_speed_deviation_max * (safe_speed_deviation_percentage_min * temp_obs_sensi_close));
            if (diffSpeedClosing < safe_speed_deviation_min)
                diffSpeedClosing = safe_speed_deviation_min;
            if (diffSpeedClosing > abs_speed * safe_speed_deviation_percentage_max)
                diffSpeedClosing = (int)(abs_speed * safe_speed_deviation_percentage_max);

            // The start deviation adds 1000 before scaling, so a deviation of 2000 stores 10000
            // and 15000 for the start.
            for (int i = 0; i < steuerung_stroke_index; i++)
            {
                vorEinstellungen.obstacle[i].diffSpeedClosing = diffSpeedClosing * 5;
                vorEinstellungen.obstacle[i].targetSpeedDeviationClosing = diffSpeedClosing * 5;
                vorEinstellungen.obstacle[i].diffSpeedStartClosing = (diffSpeedClosing + safe_diff_speed_at_start_add) * 5;
                vorEinstellungen.obstacle[i].diffSpeedOpening = diffSpeedOpening * 5;
                vorEinstellungen.obstacle[i].targetSpeedDeviationOpening = diffSpeedOpening * 5;
                vorEinstellungen.obstacle[i].diffSpeedStartOpening = (diffSpeedOpening + safe_diff_speed_at_start_add) * 5;
            }

            // softstart setzen
            int pwmopen = 0;
            // Start PWM comes from Map on the 1..100 sliders. Without soft start, speed 50 maps
            // onto 30..90 as 60. With soft start 50, the bounds become 65 and 19, and speed 50
            // then maps onto 19..65 as 42.
            if (easyModel.SoftStartOpen == 0)
            {
                pwmopen = Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_max_pwm_percentage_max, easyModel.SpeedOpen);
            }
            else
            {
                int max_pwm = Map(1, 100, safe_soft_start_max_pwm_percentage_max, safe_soft_start_min_pwm_percentage_max, easyModel.SoftStartOpen);
                int min_pwm = Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_min_pwm_percentage_min, easyModel.SoftStartOpen);
                pwmopen = Map(1, 100, min_pwm, max_pwm, easyModel.SpeedOpen);
            }

            int pwmclose = 0;
            if (easyModel.SoftStartClose == 0)
            {
                pwmclose = Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_max_pwm_percentage_max, easyModel.SpeedClose);
            }
            else
            {
                int max_pwm = Map(1, 100, safe_soft_start_max_pwm_percentage_max, safe_soft_start_min_pwm_percentage_max, easyModel.SoftStartClose);
                int min_pwm = Map(1, 100, safe_soft_start_max_pwm_percentage_min, safe_soft_start_min_pwm_percentage_min, easyModel.SoftStartClose);
                pwmclose = Map(1, 100, min_pwm, max_pwm, easyModel.SpeedClose);
            }

            // Scales the percentage by 8 and mirrors exactly one direction as 800 minus the value,
            // chosen by changeDirectionMotor. With the flag false, opening 60 becomes 800 - 480 =
            // 320 and closing 60 stays 480.
            pwmclose = pwmclose * 8;

            if (vorEinstellungen.basis.changeDirectionMotor)
                pwmclose = 800 - pwmclose;

            pwmopen = pwmopen * 8;

            if (!vorEinstellungen.basis.changeDirectionMotor)
                pwmopen = 800 - pwmopen;

            for (int i = 0; i < steuerung_stroke_index; i++)
            {
                vorEinstellungen.stroke[i].startPWMOpening = pwmopen;
                vorEinstellungen.stroke[i].startPWMClosing = pwmclose;
            }

            // hoechste Geschwindigkeit möglich um die Strecke weiter zu halten
            int highestSpeedOpening = speedOpeningABS;
            // Without opening soft stop, the opening side keeps the full speed and ends at 100
            // percent.
            int lowerStrokeOpening = 100;
            int openStrokeIndex;

            // Soft stop 50 gives prozent Map(1,100,100,20,50) / 100 = 0.60, so 3000 drops to 1800.
            // The slowed part then begins at 100 - Round(20 * 0.4 + 10) = 82 percent. Across the
            // slider range, that start moves from 90 to 74 percent.
            if (easyModel.SoftStopOpen > 0)
            {
                double prozent = (Map(1, 100, 100, safe_soft_stop_pwm_min, easyModel.SoftStopOpen)) / 100.0;
                highestSpeedOpening = (int)System.Math.Round(speedOpeningABS * prozent);
                lowerStrokeOpening = 100 - (int)System.Math.Round(20.0 * (1.0 - prozent) + 10.0);
            }

            // The closing side uses the same percentage, so soft stop 50 turns -3000 into -1800
            // for the section ending at 18 percent.
            if (easyModel.SoftStopClose > 0)
            {
                double prozent = (Map(1, 100, 100, safe_soft_stop_pwm_min, easyModel.SoftStopClose)) / 100.0;

                int highestSpeedClosing = (int)System.Math.Round(speedClosingABS * prozent);
                int lowerStrokeClosing = (int)System.Math.Round(20.0 * (1.0 - prozent) + 10.0);

                // Closing soft stop layout: section 0 ends at 0%, section 1 runs up to
                // lowerStrokeClosing (10..26) with the reduced closing speed, section 2 up to
                // lowerStrokeOpening. Opening soft stop then goes to section 3.
                int k_i = 0;
                vorEinstellungen.stroke[k_i].strokePercent = 0;
                vorEinstellungen.obstacle[k_i].strokePercent = 0;

                k_i = 1;
                vorEinstellungen.stroke[k_i].strokePercent = lowerStrokeClosing;
                vorEinstellungen.obstacle[k_i].strokePercent = lowerStrokeClosing;
                vorEinstellungen.stroke[k_i].targetSpeedClosing = highestSpeedClosing * 5;

                k_i = 2;
                vorEinstellungen.stroke[k_i].strokePercent = lowerStrokeOpening;
                vorEinstellungen.obstacle[k_i].strokePercent = lowerStrokeOpening;

                openStrokeIndex = 3;

                // The reduced closing speed is negative, so its sign is flipped for the clamp. The
                // deviation is recomputed against this slower speed, and at 1800 the cap falls
                // from 2850 to 1710.
                abs_speed = highestSpeedClosing;
                if (abs_speed < 0)
                    abs_speed = highestSpeedClosing * (-1);

                int diffClosingSpeed = (int)(safe_speed_deviation_max * (safe_speed_deviation_percentage_min * temp_obs_sensi_close));
                if (diffClosingSpeed < safe_speed_deviation_min)
                    diffClosingSpeed = safe_speed_deviation_min;
                if (diffClosingSpeed > abs_speed * safe_speed_deviation_percentage_max)
                    diffClosingSpeed = (int)(abs_speed * safe_speed_deviation_percentage_max);

                k_i = 1;
                vorEinstellungen.obstacle[k_i].diffSpeedClosing = diffClosingSpeed * 5;
                vorEinstellungen.obstacle[k_i].targetSpeedDeviationClosing = diffClosingSpeed * 5;
                vorEinstellungen.obstacle[k_i].diffSpeedStartClosing = (diffClosingSpeed + safe_diff_speed_at_start_add) * 5;

                // These values overwrite only section 1, the slowed closing section, while section
                // 0 keeps the full-speed limits from the loops above.
                vorEinstellungen.obstacle[k_i].minSpeedClosing = (int)(System.Math.Round(safe_min_speed_percentage * highestSpeedClosing) * 5);
                vorEinstellungen.obstacle[k_i].maxSpeedClosing = (highestSpeedClosing - safe_max_speed_add) * 5;
                vorEinstellungen.obstacle[k_i].minSpeedStartClosing = (int)(System.Math.Round(0.04 * highestSpeedClosing) * 5);
                // end ClosingDown
            }
            else
            {
                // Without closing soft stop, the single section 0 carries both directions up to
                // lowerStrokeOpening, which is either 100 or the start of the opening soft stop.
                vorEinstellungen.stroke[0].strokePercent = lowerStrokeOpening;
                vorEinstellungen.obstacle[0].strokePercent = lowerStrokeOpening;
                openStrokeIndex = 1;
            }

            // neu ab stroke 1
            if (easyModel.SoftStopOpen > 0)
            {
                // The slowed opening section is the last active one, index 1 or 3, and runs to 100
                // percent. Its limits are rebuilt from highestSpeedOpening, overwriting the
                // full-speed values written by the earlier loops.
                int k_i = openStrokeIndex;
                vorEinstellungen.stroke[k_i].strokePercent = 100;
                vorEinstellungen.obstacle[k_i].strokePercent = 100;
                vorEinstellungen.stroke[k_i].targetSpeedOpening = highestSpeedOpening * 5;

                diffSpeedOpening = (int)(safe_speed_deviation_max * (safe_speed_deviation_percentage_min * temp_obs_sensi_open));
                if (diffSpeedOpening < safe_speed_deviation_min)
                    diffSpeedOpening = safe_speed_deviation_min;
                if (diffSpeedOpening > highestSpeedOpening * safe_speed_deviation_percentage_max)
                    diffSpeedOpening = (int)(highestSpeedOpening * safe_speed_deviation_percentage_max);

                vorEinstellungen.obstacle[k_i].diffSpeedOpening = diffSpeedOpening * 5;
                vorEinstellungen.obstacle[k_i].targetSpeedDeviationOpening = diffSpeedOpening * 5;
                vorEinstellungen.obstacle[k_i].diffSpeedStartOpening = (diffSpeedOpening + safe_diff_speed_at_start_add) * 5;

                vorEinstellungen.obstacle[k_i].minSpeedOpening = (int)(System.Math.Round(safe_min_speed_percentage * highestSpeedOpening) * 5);
                vorEinstellungen.obstacle[k_i].maxSpeedOpening = (highestSpeedOpening + safe_max_speed_add) * 5;
                vorEinstellungen.obstacle[k_i].minSpeedStartOpening = (int)(System.Math.Round(0.04 * highestSpeedOpening) * 5);
            }

            // Current limits follow the final section boundaries, so this loop must stay after the
            // soft stop handling. The two easy current values apply to every active section.
            for (int i = 0; i < steuerung_stroke_index; i++)
            {
                vorEinstellungen.maxCurrentClosing[i].strokePercent = vorEinstellungen.stroke[i].strokePercent;
                vorEinstellungen.maxCurrentOpening[i].strokePercent = vorEinstellungen.stroke[i].strokePercent;
                vorEinstellungen.maxCurrentClosing[i].maximalCurrent = easyModel.MaxCurrentClose;
                vorEinstellungen.maxCurrentOpening[i].maximalCurrent = easyModel.MaxCurrentOpen;
            }
            // The remaining entries sit at 100 percent and repeat the current of the last active
            // section, which is the easy value.
            for (int j = steuerung_stroke_index; j < vorEinstellungen.maxCurrentClosing.Length; j++)
            {
                vorEinstellungen.maxCurrentClosing[j].strokePercent = 100;
                vorEinstellungen.maxCurrentClosing[j].maximalCurrent = vorEinstellungen.maxCurrentClosing[steuerung_stroke_index - 1].maximalCurrent;
                vorEinstellungen.maxCurrentOpening[j].strokePercent = 100;
                vorEinstellungen.maxCurrentOpening[j].maximalCurrent = vorEinstellungen.maxCurrentOpening[steuerung_stroke_index - 1].maximalCurrent;
            }

            // initdrive copy
            if (vorEinstellungen.basis.isInitDriveActive)
            {
                // The init drive reuses the closing settings of section 0. It therefore gets the
                // full negative closing speed and that section's PWM even when a closing soft stop
                // is set.
                vorEinstellungen.init_drive.targetSpeed = vorEinstellungen.stroke[0].targetSpeedClosing;
                vorEinstellungen.init_drive.startPWM = vorEinstellungen.stroke[0].startPWMClosing;
                vorEinstellungen.init_drive.maximumTime = vorEinstellungen.maxTime.maxTimeClosing;
                vorEinstellungen.init_drive.maximalCurrent = vorEinstellungen.maxCurrentClosing[0].maximalCurrent;
                vorEinstellungen.init_drive.minSpeed = vorEinstellungen.obstacle[0].minSpeedClosing;
            }
            return true;
        }


        /// <summary>
        /// Rescales value from von_min..von_max to zu_min..zu_max. Rising targets use ranges
        /// widened by one, so Map(1,100,30,90,50) = Round(30 + 0.61 * 49) = 60 and 100 maps to 90.
        /// Falling targets use plain ranges, so Map(1,100,100,20,50) = Round(100 - 80 * 49 / 99) =
        /// 60. Equal targets give zu_min, and Math.Abs makes the result non-negative.
        /// </summary>
        public static int Map(int von_min, int von_max, int zu_min, int zu_max, int value)
        {
            double von_range = 0.0;

            if (zu_max > zu_min)
                von_range = (double)(zu_max + 1 - zu_min) / (von_max + 1 - von_min);

            if (zu_max < zu_min)
                von_range = (double)(zu_max - zu_min) / (von_max - von_min);
            return System.Math.Abs((int)System.Math.Round(zu_min + von_range * (value - von_min)));
        }

        /// <summary>
        /// Builds the opening speed curve as points with x from 0 to 100 and y as the target speed
        /// without the factor 5. Speed 50 with soft start 50 and soft stop 50 gives (0,1500),
        /// (10,3000), (82,3000) and (100,1800). With both at 0, the curve is a flat line from
        /// (0,3000) to (100,3000).
        /// </summary>
        public static List<DataPoint> GetGraficPointsOpening( int sliderSpeedValue, int sliderSoftstopValue, int sliderSoftstartValue)
        {
            speedOpeningListe.Clear();
            int targetSpeed = safe_min_target_speed + sliderSpeedValue * safe_target_speed_step;

            if (sliderSoftstartValue == 0)
            {
                speedOpeningListe.Add(new DataPoint(0, targetSpeed)); // erste rampe
            }
            else
            {
                // Soft start lowers the first point by its percentage, and the ramp width is the
                // speed gained divided by 150. Target 3000 with soft start 50 gives 1500 and a
                // width of 10.
                int rampeMin = (int)(targetSpeed * (100 - sliderSoftstartValue) / 100.0);

                speedOpeningListe.Add(new DataPoint(0, rampeMin)); // erste rampe

                double zeitrampe = (targetSpeed - rampeMin) / 150.0;
                speedOpeningListe.Add(new DataPoint(zeitrampe, targetSpeed));
            }

            if (sliderSoftstopValue == 0)
            {
                speedOpeningListe.Add(new DataPoint(100, targetSpeed)); // zweite rampe
            }
            else
            {
                double prozent = (Map(1, 100, 100, safe_soft_stop_pwm_min, sliderSoftstopValue)) / 100.0;

                int lowerTargetSpeed = (int)System.Math.Round(targetSpeed * prozent);
                int lowerstroke_softstopp = 100 - (int)System.Math.Round(20.0 * (1.0 - prozent) + 10.0);

                speedOpeningListe.Add(new DataPoint(lowerstroke_softstopp, targetSpeed));
                speedOpeningListe.Add(new DataPoint(100, lowerTargetSpeed));
            }

            return speedOpeningListe;
        }

        /// <summary>
        /// Uses the same formula as SeteasyBedPrefs and the graph methods, so 50 gives 3000.
        /// </summary>
        public static int getTargetSpeed(int sliderSpeedValue)
        {
            return safe_min_target_speed + sliderSpeedValue * safe_target_speed_step;
        }

        /// <summary>
        /// Mirrors the opening curve, running from x = 100 down to 0 with positive speeds. The same
        /// inputs give (100,1500), (90,3000), (18,3000) and (0,1800).
        /// </summary>
        public static List<DataPoint> GetGraficPointsClosing(int sliderSpeedValue, int sliderSoftstopValue, int sliderSoftstartValue)
        {
            speedClosingListe.Clear();
            int targetSpeed = safe_min_target_speed + sliderSpeedValue * safe_target_speed_step;

            if (sliderSoftstartValue == 0)
            {
                speedClosingListe.Add(new DataPoint(100, targetSpeed)); // erste rampe
            }
            else
            {
                int rampeMin = (int)(targetSpeed * (100 - sliderSoftstartValue) / 100.0);

                speedClosingListe.Add(new DataPoint(100, rampeMin)); // erste rampe

                double zeitrampe = (targetSpeed - rampeMin) / 150.0;
                speedClosingListe.Add(new DataPoint(100 - zeitrampe, targetSpeed));
            }

            if (sliderSoftstopValue == 0)
            {
                speedClosingListe.Add(new DataPoint(0, targetSpeed)); // zweite rampe
            }
            else
            {
                double prozent = (Map(1, 100, 100, safe_soft_stop_pwm_min, sliderSoftstopValue)) / 100.0;

                int lowerTargetSpeed = (int)System.Math.Round(targetSpeed * prozent);
                int lowerstroke_softstopp = (int)System.Math.Round(20.0 * (1.0 - prozent) + 10.0);

                speedClosingListe.Add(new DataPoint(lowerstroke_softstopp, targetSpeed));
                speedClosingListe.Add(new DataPoint(0, lowerTargetSpeed));
            }

            return speedClosingListe;
        }
    }
}
