/*
 * Checks the game rules in solsaLiaRules without any form. Industry ids must round-trip through
 * the API client's private reverse mapping. Each company type's raw material must be right, and
 * material use must scale with production points.
 */
using System;
using System.Reflection;
using solsaLia.eObj;
using solsaLia.eRules;
using Xunit;

namespace solsaLia.Tests
{
    public class rules_tests
    {
        [Fact]
        public void industry_ids_are_the_inverse_of_the_client_mapping()
        {
            // The reverse mapping is private, so it is reached by reflection on a fresh api
            // instance.
            MethodInfo from_id = typeof(eApi.api).GetMethod("getCompanyTypeFromApiId", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (company_type_enum t in Enum.GetValues(typeof(company_type_enum)))
            {
                int id = solsaLiaRules.getIndustryId(t);
                Assert.NotEqual(0, id);
                // Each type must map to a non-zero id and back to itself, so no two types share an
                // id.
                Assert.Equal(t, from_id.Invoke(new eApi.api(), new object[] { id.ToString() }));
            }
        }

        [Fact]
        public void raw_companies_and_their_materials()
        {
            Assert.True(solsaLiaRules.isMaterialCompanyType(company_type_enum.stone));
            Assert.False(solsaLiaRules.isMaterialCompanyType(company_type_enum.food));
            Assert.Equal(material_type_enum.Grain, solsaLiaRules.getCompanyRawType(company_type_enum.food));
            Assert.Equal(material_type_enum.Oil, solsaLiaRules.getCompanyRawType(company_type_enum.moving_tickets));
            Assert.Equal(material_type_enum.Iron, solsaLiaRules.getCompanyRawType(company_type_enum.weapons));
            Assert.Equal(material_type_enum.Stone, solsaLiaRules.getCompanyRawType(company_type_enum.hospital));
            Assert.Equal(0.3, solsaLiaRules.getProductModifier(company_type_enum.food));
        }

        [Theory]
        [InlineData(company_type_enum.food, 20, 6)]
        [InlineData(company_type_enum.food, 100, 30)]
        [InlineData(company_type_enum.moving_tickets, 160, 240)]
        [InlineData(company_type_enum.moving_tickets, 200, 300)]
        [InlineData(company_type_enum.weapons, 200, 300)]
        [InlineData(company_type_enum.house, 80, 1500)]
        [InlineData(company_type_enum.defense_system, 120, 10350)]
        [InlineData(company_type_enum.hospital, 200, 17250)]
        [InlineData(company_type_enum.grain, 40, 0)]
        public void material_use_tiers(company_type_enum type, int points, int use)
        {
            // Food uses 0.3 per point, matching its product modifier: 20 gives 6 and 100 gives 30.
            // Moving tickets and weapons use 1.5 per point: 200 gives 300. A raw company such as
            // grain uses none.
            Assert.Equal(use, solsaLiaRules.getMaterialUse(type, points));
        }
    }
}
