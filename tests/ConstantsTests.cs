using UnityEngine;
using Xunit;

namespace Tests
{
    public class ConstantsTests : Scene
    {
        [Fact]
        public void StartZeroesTheCounters()
        {
            Constants.enemyDeadCount = 3;
            Constants.levelNumber = 4;
            Make<Constants>();
            Engine.Frame(0.1f);
            Assert.Equal(0, Constants.enemyDeadCount);
            Assert.Equal(0, Constants.levelNumber);
        }
    }
}
