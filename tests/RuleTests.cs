using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests {

	[Fact]
	public void ButtonSizingKeepsTheLaidOutInsetAtTheBaseWidthAndScalesItWithTheScreenWidth() {
		try {
			foreach (int width in new[] { 1280, 1920 }) {
				Screen.width = width;
				guiControl.buttoncalculations(128, 64, 1280, 480);
				Assert.Equal(128f * width / 1280, Screen.width / guiControl.ydashval, 3);
				Assert.Equal(64f * width / 1280, Screen.width / guiControl.zval, 3);
			}
		}
		finally {
			Screen.width = 1280;
		}
	}
}
