using IxsaNia;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NumberFormatTests
{
	// Each range's first and last whole value: the digits are picked by position, so a range that gave
	// another digit count would show the wrong figure.
	[Theory]
	[InlineData(-2500f, "-2500")]
	[InlineData(0f, "0")]
	[InlineData(1000f, "1 000")]
	[InlineData(9999f, "9 999")]
	[InlineData(10000f, "10.0 K")]
	[InlineData(99999f, "99.9 K")]
	[InlineData(100000f, "100.0 K")]
	[InlineData(999999f, "999.9 K")]
	[InlineData(1000000f, "1.00 M")]
	[InlineData(9999999f, "9.99 M")]
	[InlineData(10000000f, "10.0 M")]
	[InlineData(99999990f, "99.9 M")]
	[InlineData(100000000f, "100.0 M")]
	[InlineData(999999900f, "999.9 M")]
	[InlineData(1000000000f, "1.00 Mld")]
	[InlineData(9999999000f, "9.99 Mld")]
	[InlineData(10000000000f, "10.0 Mld")]
	[InlineData(99999990000f, "99.9 Mld")]
	[InlineData(100000000000f, ">100 Mld")]
	public void EachRangeKeepsItsDigits(float value, string shown)
	{
		Assert.Equal(shown, TubeTycoon.ZamianaStrukturyLiczby(value));
	}
}
