/*
 * Runs a race through Program.Race and checks that its text report gives the win, the new level
 * and the acceleration and top speed.
 */
using Xunit;

public class StartTests : SceneTest {
	[Fact]
	public void TheStartPlaysARaceToTheFinish () {
		Controller.canPlay = false;
		var report = Program.Race(1, 3);
		Assert.Contains("won after", report);
		Assert.Contains("level now 2", report);
		Assert.Contains("acceleration 320 px, top speed 220 px", report);
	}
}
