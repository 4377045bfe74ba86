using System.Configuration;
using Xunit;

namespace elvetra.Tests
{
	public class DataBaseTests
	{
		[Fact]
		public void ConfigIsRead()
		{
			Assert.Equal("Nail.mdb", ConfigurationSettings.AppSettings["DataSource"]);
		}
	}
}
