/*
 * Checks the example scene through the one-line report of Program.Play. Every test rebuilds the
 * scene first, and each Play call steps one 0.25 second frame.
 */
using Xunit;

public class JobTests {
	static void See(string part, string line) => Assert.Contains(part, Program.Play(line));

	[Fact]
	public void ShowShadow() {
		Program.Build();
		See("shadows Soft", "");
	}

	[Fact]
	public void TakeScreenShot() {
		// Uses a fresh temporary directory so that only this test's files are listed.
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		File.WriteAllText("screenshot2.png", "");
		Program.Build();
		Program.Play("f9");
		Program.Play("f9");
		// The two f9 taps, together with the file made in advance, give three files, so the
		// captures are expected as screenshot1 and screenshot3, passing over the name already
		// taken.
		Assert.Equal(new[] { "./screenshot1.png", "./screenshot2.png", "./screenshot3.png" }, Directory.GetFiles(".").Order());
	}

	[Fact]
	public void ToggleFullscreen() {
		Program.Build();
		See("694x463 full screen False, button frame 0", "");
		See("frame 1", "button OnMouseEnter");
		See("frame 2", "button OnMouseDown");
		See("1920x1080 full screen True, button frame 4", "f11");
		See("frame 5", "button OnMouseDown");
		See("frame 3", "button OnMouseExit");
		See("694x463 full screen False, button frame 0", "button OnMouseUp");
		Program.toggle.GoFull = false;
		See("screen False", "f11");
		See("screen False", "button OnMouseUp");
	}

	[Fact]
	public void FrameRate() {
		Program.Build();
		for (int i = 0; i < 4; i++) Assert.DoesNotContain("Rate", Program.Play(""));
		// On the fifth frame 1 / 0.25 gives 4. Vertices are 24 + 500 = 524, and triangles are (36
		// + 2700) / 3 = 912.
		See("Frame Rate: 4, Vertex count: 524, Triangle count: 912", "");
	}

	[Fact]
	public void Performance() {
		Program.Build();
		See("cube active False", "switch OnMouseDown");
		for (int i = 0; i < 3; i++) Program.Play("");
		// With the cube inactive, only the character counts: 500 vertices and 2700 / 3 = 900
		// triangles.
		See("Vertex count: 500, Triangle count: 900", "");
		See("cube active True", "switch OnMouseDown");
	}
}
