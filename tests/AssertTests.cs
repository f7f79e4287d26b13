/*
 * Checks that CyveVan.Assert's isNull, isNotNull and isTrue pass quietly on good input and
 * otherwise throw AssertException with the exact messages shown; the Check alias keeps that class
 * apart from xUnit's Assert.
 */
using Xunit;
using Check = CyveVan.Assert;

public class AssertTests
{
	[Fact]
	public void failedChecksThrowWithTheirMessagesAndPassedOnesDoNot()
	{
		Check.isNull(null);
		Check.isNotNull("value");
		Check.isTrue(true);
		Assert.Equal("Value isn't null! Value type: System.String", Assert.Throws<CyveVan.AssertException>(() => Check.isNull("value")).Message);
		Assert.Equal("Value is null!", Assert.Throws<CyveVan.AssertException>(() => Check.isNotNull(null)).Message);
		Assert.Equal("Condition is not true! Condition: False", Assert.Throws<CyveVan.AssertException>(() => Check.isTrue(false)).Message);
	}
}
