// Stands in for Unity's WWW and WWWForm: a real HTTP POST through HttpClient, which honours http_proxy; a refused
// connection reads as Unity's "couldn't connect to host".
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
	}

	public class WWW
	{
		/// <summary>
		/// Requests here give up after ten seconds and report the timeout exception's message as
		/// error; Unity's WWW sets no such timeout.
		/// </summary>
		static readonly HttpClient client = new HttpClient { Timeout = System.TimeSpan.FromSeconds(10) };
		internal readonly Task task;
		public string error { get; private set; }
		public string text { get; private set; }
		public bool isDone { get { return task.IsCompleted; } }

		public WWW(string url, WWWForm form)
		{
			text = "";
			task = Send(url, form);
		}

		async Task Send(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				text = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (HttpRequestException e) when (e.HttpRequestError == HttpRequestError.ConnectionError)
			{
				error = "couldn't connect to host";
			}
			catch (System.Exception e)
			{
				error = e.Message;
			}
		}
	}
}
