// Stand-in for the engine's WWW and WWWForm: real HTTP through HttpClient, done in the background;
// a coroutine that yields it waits until it is done.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int value) { AddField(fieldName, value.ToString()); }
	}

	public class WWW
	{
		/// <summary>
		/// Requests fail after ten seconds; Unity's WWW sets no such timeout.
		/// </summary>
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task task;

		public string text { get; private set; } = string.Empty;
		public string error { get; private set; }
		public bool isDone { get { return task.IsCompleted; } }

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			task = Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage response = form == null
						? await client.GetAsync(url)
						: await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
					text = await response.Content.ReadAsStringAsync();
					if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
				catch (Exception e)
				{
					error = e.Message;
				}
			});
		}
	}
}
