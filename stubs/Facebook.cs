// Stand-in for the Facebook SDK (FB): a sign-in service is not rebuilt. Login succeeds for the local
// user that the setting FB_USER names (else the system user); scores posted through it are kept
// (in the file that FB_SCORES names, if set) and answer the friends' scores query.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Facebook
{
	public delegate void FacebookDelegate(FBResult result);

	public enum HttpMethod { GET, POST }

	public class FBResult
	{
		public string Text;
		public string Error;
	}

	public static class FB
	{
		static readonly Dictionary<string, int> memoryScores = new Dictionary<string, int>();

		public static bool IsLoggedIn { get; private set; }
		public static string UserId { get; private set; }
		public static string UserName { get; private set; }

		public static void Login(string scope, FacebookDelegate callback)
		{
			UserName = Environment.GetEnvironmentVariable("FB_USER") ?? Environment.UserName;
			UserId = "local-" + UserName.ToLowerInvariant().Replace(' ', '-');
			IsLoggedIn = true;
			Console.WriteLine("[facebook] logged in as " + UserName);
			callback(new FBResult { Text = UserId });
		}

		/// <summary>"/me/scores" with POST keeps formData["score"] for the user; "/app/scores" with
		/// GET answers "name\tscore" lines, best first.</summary>
		public static void API(string query, HttpMethod method, FacebookDelegate callback, Dictionary<string, string> formData = null)
		{
			if (!IsLoggedIn)
			{
				callback(new FBResult { Error = "not logged in" });
				return;
			}
			Dictionary<string, int> scores = Load();
			if (query == "/me/scores" && method == HttpMethod.POST)
			{
				scores[UserName] = int.Parse(formData["score"]);
				Save(scores);
				callback(new FBResult { Text = "true" });
			}
			else if (query == "/app/scores" && method == HttpMethod.GET)
				callback(new FBResult { Text = string.Join("\n", scores.OrderByDescending(s => s.Value).Select(s => s.Key + "\t" + s.Value)) });
			else
				callback(new FBResult { Error = "unknown query " + query });
		}

		static string ScoreFile { get { return Environment.GetEnvironmentVariable("FB_SCORES"); } }

		static Dictionary<string, int> Load()
		{
			if (ScoreFile == null) return memoryScores;
			Dictionary<string, int> scores = new Dictionary<string, int>();
			if (File.Exists(ScoreFile))
				foreach (string line in File.ReadAllLines(ScoreFile))
				{
					string[] parts = line.Split('\t');
					if (parts.Length == 2) scores[parts[0]] = int.Parse(parts[1]);
				}
			return scores;
		}

		static void Save(Dictionary<string, int> scores)
		{
			if (ScoreFile != null) File.WriteAllLines(ScoreFile, scores.Select(s => s.Key + "\t" + s.Value));
		}
	}
}
