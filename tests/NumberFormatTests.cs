using IxsaNia;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NumberFormatTests
{
	[Fact]
	public void LargeValuesShowInTheShortForm()
	{
		Assert.Equal("999", TubeTycoon.ZamianaStrukturyLiczby(999));
		Assert.Equal("12.3 K", TubeTycoon.ZamianaStrukturyLiczby(12345));
		Assert.Equal("1.23 M", TubeTycoon.ZamianaStrukturyLiczby(1234567));
	}
}
