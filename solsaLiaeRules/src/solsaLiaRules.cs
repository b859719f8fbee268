/*
 * Static rule tables for a company economy, keyed by company type: an output multiplier, whether
 * the type is a raw-material producer, which raw material it draws on, a numeric industry id, and
 * how many material units it uses for a given custom-point count, plus a rounded work-unit figure.
 * No fields are kept, so every method depends only on its arguments and calls can come in any
 * order. getCompanyRawType names the material and getMaterialUse gives the amount for the same
 * type. The four material types get Grain from the first and 0 from the second.
 */
using System;

namespace solsaLia.eRules
{
    public class solsaLiaRules
    {
        /// <summary>
        /// Divides productivity by the company's production_ratio, then divides that quotient by
        /// customized_point, left to right, and rounds to a whole number held as a double. Example:
        /// productivity 200, ratio 2, point 20 gives 200 / 2 = 100, then 100 / 20 = 5.
        /// </summary>
        public static double getWorkProducedUnit(solsaLia.eObj.company c, solsaLia.eObj.employee e, int productivity)
        {
            double workingUnits = productivity / c.production_ratio / c.customized_point;
            //take round
            workingUnits = Math.Round(workingUnits);

            return workingUnits;
        }

        /// <summary>
        /// Output multiplier per company type. food is the only one below 1 (0.3). house,
        /// defense_system and hospital are far higher (25 and 115).
        /// </summary>
        public static double getProductModifier(solsaLia.eObj.company_type_enum company_type)
        {
            // The starting 0 is never returned, because the default branch assigns 2 to any type
            // not named in a case.
            double modifier = 0;
            switch (company_type)
            {
                case solsaLia.eObj.company_type_enum.grain:
                    modifier = 2;
                    break;
                case solsaLia.eObj.company_type_enum.oil:
                    modifier = 2;
                    break;
                case solsaLia.eObj.company_type_enum.iron:
                    modifier = 2;
                    break;
                case solsaLia.eObj.company_type_enum.stone:
                    modifier = 2;
                    break;
                case solsaLia.eObj.company_type_enum.food:
                    modifier = 0.3;
                    break;
                case solsaLia.eObj.company_type_enum.moving_tickets:
                    modifier = 2;
                    break;
                case solsaLia.eObj.company_type_enum.weapons:
                    modifier = 2;
                    break;
                case solsaLia.eObj.company_type_enum.house:
                    modifier = 25;
                    break;
                case solsaLia.eObj.company_type_enum.defense_system:
                    modifier = 115;
                    break;
                case solsaLia.eObj.company_type_enum.hospital:
                    modifier = 115;
                    break;
                // Any unlisted type, including one added to the enum later, gets 2, the same as
                // the material types and most products.
                default:
                    modifier = 2;
                    break;
            }
            // The result is always one of 0.3, 2, 25 or 115, so it is never zero or negative.
            return modifier;
        }

        /// <summary>
        /// True only for grain, oil, iron and stone. Every other type, including
        /// any added later, returns false.
        /// </summary>
        public static bool isMaterialCompanyType(solsaLia.eObj.company_type_enum company_type)
        {
            // Starts false, and the default branch leaves it unchanged.
            bool flag = false;
            switch (company_type)
            {
                case solsaLia.eObj.company_type_enum.grain:
                    flag = true;
                    break;
                case solsaLia.eObj.company_type_enum.oil:
                    flag = true;
                    break;
                case solsaLia.eObj.company_type_enum.iron:
                    flag = true;
                    break;
                case solsaLia.eObj.company_type_enum.stone:
                    flag = true;
                    break;
                default: break;

            }
            return flag;
        }

        /// <summary>
        /// Raw material handled by a company type. Types not listed, and food, get Grain.
        /// </summary>
        public static solsaLia.eObj.material_type_enum getCompanyRawType(solsaLia.eObj.company_type_enum company_type)
        {
            // Grain is the starting value, so grain, oil, iron, stone and any unlisted type pass
            // through the default branch and return Grain.
            solsaLia.eObj.material_type_enum raw_type = solsaLia.eObj.material_type_enum.Grain;
            switch (company_type)
            {
                case solsaLia.eObj.company_type_enum.food:
                    raw_type = solsaLia.eObj.material_type_enum.Grain;
                    break;
                case solsaLia.eObj.company_type_enum.moving_tickets:
                    raw_type = solsaLia.eObj.material_type_enum.Oil;
                    break;
                case solsaLia.eObj.company_type_enum.weapons:
                    raw_type = solsaLia.eObj.material_type_enum.Iron;
                    break;
                case solsaLia.eObj.company_type_enum.house:
                    raw_type = solsaLia.eObj.material_type_enum.Stone;
                    break;
                case solsaLia.eObj.company_type_enum.defense_system:
                    raw_type = solsaLia.eObj.material_type_enum.Stone;
                    break;
                case solsaLia.eObj.company_type_enum.hospital:
                    raw_type = solsaLia.eObj.material_type_enum.Stone;
                    break;
                default: break;
            }

            return raw_type;
        }

        /// <summary>
        /// Returns a fixed number per type. The four material types land on 10, 11, 13 and 14, with
        /// stone at 13 and iron at 14. The products land on 1 to 5, plus 15 for weapons. Any
        /// unlisted type returns 0, which no listed type shares.
        /// </summary>
        public static int getIndustryId(solsaLia.eObj.company_type_enum company_type)
        {
            switch (company_type)
            {
                case solsaLia.eObj.company_type_enum.grain:
                    return 10;

                case solsaLia.eObj.company_type_enum.oil:
                    return 11;

                case solsaLia.eObj.company_type_enum.iron:
                    return 14;

                case solsaLia.eObj.company_type_enum.stone:
                    return 13;

                case solsaLia.eObj.company_type_enum.food:
                    return 1;

                case solsaLia.eObj.company_type_enum.moving_tickets:
                    return 2;

                case solsaLia.eObj.company_type_enum.weapons:
                    return 15;

                case solsaLia.eObj.company_type_enum.house:
                    return 3;

                case solsaLia.eObj.company_type_enum.defense_system:
                    return 5;

                case solsaLia.eObj.company_type_enum.hospital:
                    return 4;

                default:
                    return 0;
            }
        }


        /// <summary>
        /// Matches custom_points only against exact tier values. Any other count, including 0, a
        /// negative or an in-between value such as 50, drops to that type's fallback. That fallback
        /// equals the next tier up: 100 points for food and 200 for the others. Types without a
        /// branch use no material.
        /// </summary>
        public static int getMaterialUse(solsaLia.eObj.company_type_enum company_type, int custom_points)
        {
            // food uses 0.3 units per point (20 -> 6, 80 -> 24), in steps of 20. This
            // matches its 0.3 product modifier.
            if (company_type == solsaLia.eObj.company_type_enum.food)
            {
                if (custom_points == 20)
                    return 6;
                if (custom_points == 40)
                    return 12;
                if (custom_points == 60)
                    return 18;
                if (custom_points == 80)
                    return 24;
                // 30 is the 100-point step at 0.3 per point, but it is also returned for 0, 10 or
                // 200 points.
                return 30;
            }
            else if (company_type == solsaLia.eObj.company_type_enum.moving_tickets)
            {

                // moving_tickets steps by 40 points at 1.5 units per point (40 -> 60, 160 -> 240).
                // The fallback is 300.
                if (custom_points == 40)
                    return 60;
                if (custom_points == 80)
                    return 120;
                if (custom_points == 120)
                    return 180;
                if (custom_points == 160)
                    return 240;
                return 300;
            }
            else if (company_type == solsaLia.eObj.company_type_enum.house)
            {
                // house uses 18.75 units per point (40 -> 750, 160 -> 3000). The fallback is
                // 3750.
                if (custom_points == 40)
                    return 750;
                if (custom_points == 80)
                    return 1500;
                if (custom_points == 120)
                    return 2250;
                if (custom_points == 160)
                    return 3000;
                return 3750;
            }
            else if (company_type == solsaLia.eObj.company_type_enum.weapons)
            {
                // weapons uses the same tiers as moving_tickets.
                if (custom_points == 40)
                    return 60;
                if (custom_points == 80)
                    return 120;
                if (custom_points == 120)
                    return 180;
                if (custom_points == 160)
                    return 240;
                // This 300 is a separate copy of the moving_tickets value, so both tables must be
                // edited to keep the two types equal.
                return 300;
            }
            else if (company_type == solsaLia.eObj.company_type_enum.defense_system)
            {
                // defense_system and hospital share the same table, 86.25 units per point (40
                // -> 3450). Changing one does not change the other.
                if (custom_points == 40)
                    return 3450;
                if (custom_points == 80)
                    return 6900;
                if (custom_points == 120)
                    return 10350;
                if (custom_points == 160)
                    return 13800;
                // 17250 is the 200-point step at 86.25 per point, returned for any count outside
                // the four tiers.
                return 17250;
            }
            else if (company_type == solsaLia.eObj.company_type_enum.hospital)
            {
                if (custom_points == 40)
                    return 3450;
                if (custom_points == 80)
                    return 6900;
                if (custom_points == 120)
                    return 10350;
                if (custom_points == 160)
                    return 13800;
                return 17250;
            }
            else
            {
                // grain, oil, iron, stone and any unlisted type report zero material use, even
                // though getCompanyRawType still names Grain for them.
                return 0;
            }
        }
    }
}
