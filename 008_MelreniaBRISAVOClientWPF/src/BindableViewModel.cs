/// <summary>
/// Holds the text a view binds to: a title and a performer, which the constructor sets to
/// placeholder text, and a header id. Only the two text setters raise PropertyChanged, under the
/// names "SongTitle" and "SongPerformer". The header setter raises nothing, so bound targets keep
/// the old id until something else refreshes them. GetBlankText always returns an empty string and
/// GetVisibility always returns Hidden.
/// </summary>
internal class BindableViewModel : System.ComponentModel.INotifyPropertyChanged
{
	public string GetPrimaryText()
	{
		return _songTitle;
	}

	public void SetPrimaryText(string value)
	{
		_songTitle = value;
		this.RaisePropertyChanged("SongTitle");
	}

	public string GetSecondaryText()
	{
		return _songPerformer;
	}

	public void SetSecondaryText(string value)
	{
		_songPerformer = value;
		this.RaisePropertyChanged("SongPerformer");
	}

	public string GetBlankText()
	{
		return "";
	}

	public string GetHeaderText()
	{
		return _songId;
	}

	internal void SetHeaderText(string value)
	{
		_songId = value;
	}

	public System.Windows.Visibility GetVisibility()
	{
		return System.Windows.Visibility.Hidden;
	}

	public BindableViewModel()
	{
		_songTitle = "初始化中";
		_songPerformer = "请耐心等待";
	}

	#region private property
	private string _songTitle = "";
	private string _songPerformer = "";
	private string _songId;
	#endregion private property

	#region INotifyPropertyChanged Members

	public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// 触发改变通知
	/// </summary>
	protected void RaisePropertyChanged(string propertyName)
	{
		if(this.PropertyChanged != null)
		{
			this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}
	#endregion
}
