using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void M1_MenuOpensStartsTheSdkAndSlidesTheButtonsIn()
	{
		var output = Play("wait 1.1", "show");
		Assert.Contains("Advertisement.Initialize", output);
		Assert.Contains("Dummy start SDK", output);
		foreach (var button in new[] { "Play", "Rate", "Sound" })
			Assert.Contains("pos=(", Shown(output, button));
		Assert.Contains("-1.80, 0.00) scale=(1.00, 1.00, 1.00)", Shown(output, "Play").Replace("rot", "scale"));
	}
}
