/*
 * Holds one scale or weight-code setting: an identifier, lengths for the pounds, code and decimal
 * parts, and three removal options. Settings keeps a list of these. The removal options are ints,
 * not bools.
 */
namespace Entities
{
    public class ScaleSettings
    {
        public ScaleSettings()
        {
        }

        public string ElectronicWeightIdentifier { get; set; }
        public int ElectronicWeightPoundsLenght { get; set; }
        public int ElectronicWeightCodeLenght { get; set; }
        public int ElectronicWeightDecimalsLenght { get; set; }
        /// <summary>
        /// DeleteLastZero and the two settings below are ints, so any nonzero test belongs to
        /// whatever reads them.
        /// </summary>
        public int DeleteLastZero { get; set; }
        public int DeleteInitialsZerosElectronicWeight { get; set; }
        public int DeleteElectronicWeightIdentifier { get; set; }
    }
}
