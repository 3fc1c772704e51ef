/*
 * Checks the NCF and e-CF type repositories built on their models: the lists offered at the point
 * of sale, and the lookups by code and by id.
 */
using BellaDex.Models;
using BellaDex.Repositories;
using Xunit;

namespace Library.Tests
{
    public class NcfTypeTests
    {
        [Fact]
        public void PosListsHoldOnlyTypesWithAnId()
        {
            var ncfTypes = new NcfTypeRepository(new NcfTypeModel()).GetForPos();
            var ecfTypes = new EcfTypeRepository(new EcfTypeModel()).GetForPos();

            Assert.True(ncfTypes.IsSuccess);
            // The expected list holds "02" twice, so GetForPos keeps both the order and the
            // duplicates.
            Assert.Equal(new[] { "01", "02", "14", "15", "02" }, ncfTypes.Data.ConvertAll(t => t.Code));
            Assert.True(ecfTypes.IsSuccess);
            Assert.All(ecfTypes.Data, t => Assert.True(t.Id > 0));
            Assert.Contains(ecfTypes.Data, t => t.Code == "32");
        }

        [Fact]
        public void LookupByCodeTakesTheFirstMatchAndUnknownGivesNull()
        {
            var repository = new NcfTypeRepository(new NcfTypeModel());

            // With "02" present twice, the name of the first entry is the one returned.
            Assert.Equal("Factura de Consumo", repository.Get("02").Data.Name);
            Assert.Equal("Comprobante Gubernamental", repository.Get(4).Data.Name);
            Assert.Null(repository.Get("99").Data);
        }
    }
}
