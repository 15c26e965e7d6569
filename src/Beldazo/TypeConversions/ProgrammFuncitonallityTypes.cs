/*
 * Names the program modes as fixed integers from zero to three.
 */
namespace Beldazo.TypeConversions
{
	public enum ProgrammFuncitonallityTypes
	{
		Calibration = 0,
		Dm01EndUser = 1,
		Dm10EndUser = 2,
        DPS200TwoWireEndUser = 3
	}

}
