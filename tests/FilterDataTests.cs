/*
 * Checks the filter-option lists that polizas_dv_endososgetfilterdata builds for two grid columns
 * from rows in the SC3 store and a grid state in the session. Each test first rebuilds the store
 * with Create, then calls the procedure through Run, which returns the options, the descriptions
 * and the counts as JSON arrays in that order. The expected options are sorted and distinct, and
 * they come only from session S1 and policy P1, which GridState always sets.
 */
using System.Linq;
using GeneXus.Programs;
using Newtonsoft.Json;
using Xunit;
using static PortalCorredores.Tests.Sc3;

namespace PortalCorredores.Tests
{
   public class FilterDataTests
   {
      const string TipoEndoso = "DDO_PCTABLE_POLIZATIPOENDOSONOMBRE";
      const string Folio = "DDO_PCTABLE_POLIZAPLANPAGODOCUMENTADOFOLIO";

      [Fact]
      public void EndorsementTypesOfTheSessionPolicyWithTheTypedPrefix()
      {
         Create(Row("Aumento", "F-1"), Row("Anulacion", "F-1"), Row("Aumento", "F-2"), Row("Endoso", "F-3"), Row("Alta", "F-1", session: "S2"), Row("Alta", "F-1", policy: "P2"));
         // Only S1/P1 rows starting with "A" count, giving Anulacion once and Aumento twice.
         // Endoso fails the prefix, and both Alta rows are in another session or policy. The
         // lowercased DDO name is expected to match as well.
         Assert.Equal(new[] { "[\"Anulacion\",\"Aumento\"]", "[]", "[\"1\",\"2\"]" }, Run(TipoEndoso.ToLower(), "A", GridState()));
      }

      [Fact]
      public void PaymentPlanDocumentsWithinTheGridStateRangeWithoutBlanks()
      {
         Create(Row("Aumento", "F-1", number: 1), Row("Aumento", "F-2", number: 2), Row("Anulacion", "F-2", number: 3), Row("Aumento", "", number: 2), Row("Aumento", null, number: 3), Row("Aumento", "F-3", number: 4));
         string gridState = GridState(("TFPCTABLE_POLIZAAPOLIZAENDOSONUMERO", "2", "3"));
         // Numbers 2 and 3 keep F-2 twice plus an empty and a null folio, so the options hold F-2
         // alone with a count of 2.
         Assert.Equal(new[] { "[\"F-2\"]", "[]", "[\"2\"]" }, Run(Folio, "", gridState));
      }

      [Fact]
      public void UnknownDdoNameGivesEmptyLists()
      {
         Create(Row("Aumento", "F-1"));
         // Only the two DDO names declared above are expected to produce options.
         Assert.Equal(new[] { "[]", "[]", "[]" }, Run("DDO_PCTABLE_POLIZAAPOLIZAENDOSONUMERO", "", GridState()));
      }

      [Fact]
      public void ExecuteUdpReturnsTheCounts()
      {
         Create(Row("Aumento", "F-1"), Row("Aumento", "F-2"), Row("Endoso", "F-2"));
         string options, optionsDesc;
         // executeUdp returns the counts and hands out the options and descriptions through out
         // parameters.
         Assert.Equal("[\"2\",\"1\"]", new polizas_dv_endososgetfilterdata(Context(GridState())).executeUdp(TipoEndoso, "", "", out options, out optionsDesc));
         Assert.Equal("[\"Aumento\",\"Endoso\"]", options);
      }

      [Fact]
      public void AtMostFiftyOptions()
      {
         Create(Enumerable.Range(100, 60).Select(i => Row("Tipo" + i, "F-1")).ToArray());
         // Sixty distinct types give only the first fifty in sorted order, Tipo100 to Tipo149.
         Assert.Equal(Enumerable.Range(100, 50).Select(i => "Tipo" + i), JsonConvert.DeserializeObject<string[]>(Run(TipoEndoso, "", GridState())[0]));
      }

      [Fact]
      public void SelectedValueWinsOverThePrefix()
      {
         Create(Row("Aumento", "F-1"), Row("Endoso", "F-2"), Row("Anulacion", "G-1"));
         // The folio filter G would drop every F- row, but the selected F-2 replaces it, leaving
         // Endoso. The second call does the same with the prefix An and the selected Aumento.
         Assert.Equal("[\"Endoso\"]", Run(TipoEndoso, "", GridState(("TFPCTABLE_POLIZAPLANPAGODOCUMENTADOFOLIO", "G", ""), ("TFPCTABLE_POLIZAPLANPAGODOCUMENTADOFOLIO_SEL", "F-2", "")))[0]);
         Assert.Equal("[\"F-1\"]", Run(Folio, "", GridState(("TFPCTABLE_POLIZATIPOENDOSONOMBRE", "An", ""), ("TFPCTABLE_POLIZATIPOENDOSONOMBRE_SEL", "Aumento", "")))[0]);
      }

      [Fact]
      public void DateAndAmountRangesIncludeTheirBounds()
      {
         Create(Row("Aumento", "F-1", date: "2026-01-09 00:00:00"), Row("Aumento", "F-2", date: "2026-01-10 00:00:00"), Row("Aumento", "F-3", date: "2026-01-20 00:00:00"), Row("Aumento", "F-4", date: "2026-01-21 00:00:00"), Row("Aumento", "F-5", amount: 99.99m), Row("Aumento", "F-6", amount: 500.01m), Row("Aumento", "F-7", amount: 500m));
         string gridState = GridState(("TFPCTABLE_POLIZAPOLIZAENDOSOFECHAEMISION", "10/01/2026", "20/01/2026"), ("TFPCTABLE_POLIZAPOLIZAENDOSOMONTO", "100", "500"));
         // Dates are given day first. F-1 and F-4 fall outside the days, and F-5 and F-6 fall
         // outside the amounts. Rows on a bound, such as F-2, F-3 and F-7, stay.
         Assert.Equal("[\"F-2\",\"F-3\",\"F-7\"]", Run(Folio, "", gridState)[0]);
      }

      [Fact]
      public void CountsHaveThousandsSeparators()
      {
         Create(Enumerable.Range(0, 1234).Select(i => Row("Aumento", "F-1")).ToArray());
         // 1234 equal rows give one option whose count is formatted as 1,234.
         Assert.Equal("[\"1,234\"]", Run(TipoEndoso, "", GridState())[2]);
      }
   }
}
