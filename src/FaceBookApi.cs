/*
 * Login asks for profile, email and friend permissions. Once logged in, it loads friends into
 * LFacebookFriend (ids, no duplicates) and dFacebookName (latest name per id). Invite opens an app
 * request, SendLoveList checks today's stored send date, DeleteMsg removes a friend's life
 * requests, and LogRatedEvent only writes to the log.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;
using LitJson;

// The game's Facebook account: sign-in, the friend list, invites and the life requests.
public class FaceBookApi
{
	public static FaceBookApi Action = new FaceBookApi();
	/// <summary>
	/// Both strings are copied once when the class is first used, so later changes to DataManager's
	/// fields aren't seen here.
	/// </summary>
	public static string FacebookAskString = DataManager.FacebookAskString;
	public static string FacebookSendLiftString = DataManager.FacebookSendLiftString;

	public List<string> LFacebookFriend = new List<string>();
	public Dictionary<string, string> dFacebookName = new Dictionary<string, string>();

	public void FackBookLogin()
	{
		FB.LogInWithReadPermissions(new List<string>() { "public_profile", "email", "user_friends" }, result =>
		{
			// The login state is checked rather than the result, so a cancelled or failed login
			// leaves the friend list as it was.
			if (FB.IsLoggedIn)
			{
				LoginSuccess();
			}
		});
	}

	// Loads the friend list.
	public void LoginSuccess()
	{
		FB.API("/me/friends", HttpMethod.GET, result =>
		{
			// On an error or an empty reply, the lists are left unchanged.
			if (!string.IsNullOrEmpty(result.Error) || string.IsNullOrEmpty(result.RawResult))
			{
				return;
			}
			JsonData data = JsonMapper.ToObject(result.RawResult)["data"];
			for (int i = 0; i < data.Count; i++)
			{
				string id = data[i]["id"].ToString();
				if (!LFacebookFriend.Contains(id))
				{
					LFacebookFriend.Add(id);
				}
				dFacebookName[id] = data[i]["name"].ToString();
			}
		});
	}

	public void Invite()
	{
		FB.AppRequest(FacebookSendLiftString, null, null, null, null, "", FacebookSendLiftString);
	}

	// True when a life already went to this friend today (the "SEND_" date LivesPanel keeps).
	public bool SendLoveList(string id)
	{
		return Singleton<DataManager>.Instance.GetDBKey("SEND_" + id, string.Empty) == System.DateTime.Now.ToString("yyyy-MM-dd");
	}

	// Deletes the life requests this friend sent.
	public void DeleteMsg(string id)
	{
		FB.API("/me/apprequests", HttpMethod.GET, result =>
		{
			if (!string.IsNullOrEmpty(result.Error) || string.IsNullOrEmpty(result.RawResult))
			{
				return;
			}
			JsonData data = JsonMapper.ToObject(result.RawResult)["data"];
			for (int i = 0; i < data.Count; i++)
			{
				if (data[i]["from"]["id"].ToString() == id && data[i]["message"].ToString() == FacebookAskString)
				{
					// Each match is deleted by its own request id, with no callback to read the
					// result.
					FB.API(data[i]["id"].ToString(), HttpMethod.DELETE);
				}
			}
		});
	}

	public void LogRatedEvent(string contentType, string contentId, int maxRating, double rating)
	{
		Debug.Log("FaceBookApi.LogRatedEvent " + contentType + " " + contentId + " " + rating + "/" + maxRating);
	}
}
