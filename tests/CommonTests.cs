using Xunit;

public class CommonTests
{
	[Fact]
	public void NumbersAreGroupedInThrees()
	{
		Assert.Equal("1:234:567", Common.HandlerNumberString(1234567));
		Assert.Equal("123:456", Common.HandlerNumberString(123456));
		Assert.Equal("12", Common.HandlerNumberString(12));
		// The minus sign counts as a digit when grouping.
		Assert.Equal("-:123:456", Common.HandlerNumberString(-123456));
	}
}
