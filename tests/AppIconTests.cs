/*
 * Serves a fake ad feed from a temporary folder through a local proxy and checks the app icon in
 * three cases. It covers an entry whose image exists, an entry whose image file is absent, and a
 * deleted feed, restarting the game between cases.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using UnityEngine;
using Xunit;

public class AppIconTests : Session
{
	[Fact]
	public void TheIconShowsAFeedEntryAndOpensItsStorePage()
	{
		string folder = Directory.CreateTempSubdirectory().FullName, feed = Path.Combine(folder, "xml.php");
		IWebProxy system = HttpClient.DefaultProxy;
		// HttpClient's default proxy now points at the port AdServer.Start returns, so the game's
		// web requests reach the local server given the folder.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + AdServer.Start(folder, 0));
		try {
			// A feed entry is a package id and an image URL joined by ###; the icon's texture is
			// named after that URL.
			File.WriteAllText(feed, "com.example.one###http://ads.example/img/one.png");
			File.WriteAllBytes(Path.Combine(folder, "one.png"), new byte[] { 1 });
			Run("frames 3");
			Assert.Equal("http://ads.example/img/one.png", Get<UITexture>("appIcon/img1").mainTexture.name);
			Assert.Contains("OpenURL: market://details?id=com.example.one", Run("tap appIcon/img1"));

			// No two.png is written, and after the restart the icon is hidden.
			File.WriteAllText(feed, "com.example.two###http://ads.example/img/two.png");
			Game.Start();
			Run("frames 3");
			Assert.False(At("appIcon/img1").activeSelf);

			File.Delete(feed);
			Game.Start();
			Assert.Contains("WWW Error: ", Run("frames 3"));
			Assert.True(At("appIcon/img1").activeSelf);
			Assert.Null(Get<UITexture>("appIcon/img1").mainTexture);
		} finally {
			// DefaultProxy is process-wide, so it is restored even when an assertion fails.
			HttpClient.DefaultProxy = system;
		}
	}
}
