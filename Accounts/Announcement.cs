/*
 * Holds one announcement as plain fields behind get/set pairs that store and return values
 * unchanged, null included. Title, body and url start from separate IdGenerator.wat() calls, and
 * the publication time is read from the clock when the object is built.
 */
using Resources;

namespace Accounts;

public sealed class Announcement
{
    public long GetId()
    {
		return id;
	}

    public void SetId(long value)
    {
		id = value;
	}

    public string GetTitle()
    {
		return title;
	}

    public void SetTitle(string value)
    {
		title = value;
	}

    public string GetBody()
    {
		return body;
	}

    public void SetBody(string value)
    {
		body = value;
	}

    public string Summary
    {
        get
        {
			return summary;
		}
        set
        {
			summary = value;
		}
    }

    public string GetUrl()
    {
		return url;
	}

    public void SetUrl(string value)
    {
		url = value;
	}

    public global::System.DateTime GetPublishedAt()
    {
		return publishedAt;
	}

    public void SetPublishedAt(global::System.DateTime value)
    {
		publishedAt = value;
	}

    private long id;

    private string title = IdGenerator.wat();

    private string body = IdGenerator.wat();

    /// <summary>
    /// Unlike the other text fields, summary has no initializer and stays null until the Summary
    /// setter runs.
    /// </summary>
    private string summary;

    private string url = IdGenerator.wat();

    private global::System.DateTime publishedAt = global::System.DateTime.UtcNow;
}
