using Melmedex.Core.DataModel.ProjectSystem;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    public class CellTests
    {
        [Fact]
        public void SolutionConnectedToSetupFindsItsSetup()
        {
            using (var session = new Session())
            {
                session.CreateFluentSystem();
                var outputs = session.Run("GetSetupContainer", "SolutionContainer=Solution");
                Assert.Equal("Setup", ((DataContainerReference)outputs["SetupContainer"]).Name);
            }
        }
    }
}
