/*
 * Turns launch arguments of the form "TickEnum=…" and "TickId=…" into Prism region navigation
 * chosen by the tick kind. SdtQuickTickParams saves and loads one SdtQuickModel as JSON in a file
 * under the application base directory. Args must be assigned before the parameterless QuickTick
 * runs.
 */
using System;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism;
using System.Runtime.Serialization.Json;
using System.IO;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;

namespace Melrenia.BRISAVO.Client.WPF
{
	//处理快速打开窗口的类
	public class SdtQuickTick
	{
		public PrismNavigation NavigationService;
		public IEventAggregator EventAggregator
		{
			get
			{
				// The aggregator is looked up from the ServiceLocator on each access rather than
				// cached.
				var eventaggregator = ServiceLocator.Current.GetService(typeof(IEventAggregator)) as IEventAggregator;
				return eventaggregator;
			}
		}
		private string[] _args;

		//构造函数
		public SdtQuickTick(PrismNavigation service)
		{
			NavigationService = service;
		}

		//获取或设置QuickTick的参数
		public string[] Args
		{
			get { return _args; }
			set { _args = value; }
		}

		public void QuickTick()
		{
			string tickEnum = "";
			string tickId = "";
			// A null Args throws here. A later matching argument overwrites an earlier one.
			// Replace strips every occurrence of the prefix, so "TickId=42" gives "42".
			foreach(var arg in Args)
			{
				if(arg.StartsWith("TickEnum="))
					tickEnum = arg.Replace("TickEnum=", "");
				if(arg.StartsWith("TickId="))
					tickId = arg.Replace("TickId=", "");
			}

			QuickTick(tickEnum, tickId);
		}

		public void QuickTick(string tickEnum, string tickId)
		{
			// An empty or unknown tickEnum matches no branch and nothing happens.
			if(tickEnum == "PositionRealTimeRankDetail")
			{
				// Only this branch asks for the main window to be shown before it navigates.
				this.EventAggregator.GetEvent<TaskbarNotifyIconEvent>().Publish("ShowMainWindow");
				UriQuery barQuery = new UriQuery();
				barQuery.Add("MainHeaderRegion", "快速登录");
				barQuery.Add("SubTabHeaderRegion", "栏目数据详情");
				this.NavigationService.RequestNavigate("MainHeaderRegion", "SubMenu", "SubTabHeaderRegion", new Uri("/MainHeaderRegion?" + barQuery, UriKind.Relative));

				UriQuery barQueryContent = new UriQuery();
				barQueryContent.Add("detailRegionName", "任务状态");
				barQueryContent.Add("detailRegionHeaderName", "栏目数据详情");
				barQueryContent.Add("keyWordService_ID", tickId);
				// The second navigation fills the preview region and passes tickId as
				// keyWordService_ID.
				NavigationService.RequestNavigate("PreviewAnalysisRegion", "tabControl_事件排名消息预览", "tabControl_事件排名消息预览.PreviewAnalysisRegion", new Uri("/PreviewAnalysisRegion?" + barQueryContent, UriKind.Relative));
			}
			else if(tickEnum == "KeywordLockAlert")
			{
				this.NavigationService.RequestNavigate("MainHeaderRegion", "SubMenu", "KeyWordLockRegion", new Uri("/MainHeaderRegion?", UriKind.Relative));
			}
			else if(tickEnum == "RestartPopInfoNotify")
			{
				this.NavigationService.RequestNavigate("MainHeaderRegion", "SubMenu", "StationMessageFindRegion", new Uri("/ShellMainHeaderRegion?", UriKind.Relative));
			}
		}
	}

	public class SdtQuickTickParams
	{
		/// <summary>
		/// Despite the .xml extension, the content is written as JSON by
		/// DataContractJsonSerializer.
		/// </summary>
		public readonly static string SdtQuickTickFilePath = AppDomain.CurrentDomain.BaseDirectory + "SdtQuickTick.xml";

		public static void SaveTickModel(SdtQuickModel model)
		{
			var serializer = new DataContractJsonSerializer(typeof(SdtQuickModel));
			//保存用户设置 
			var fileInfo = new FileInfo(SdtQuickTickFilePath);

			FileStream fileStream;
			// Truncate clears an existing file, so a shorter JSON text leaves no trailing bytes
			// from the old one.
			if(fileInfo.Exists)
				fileStream = fileInfo.Open(FileMode.Truncate, FileAccess.Write);
			else
				fileStream = fileInfo.Open(FileMode.Create, FileAccess.Write);

			using(fileStream)
			{
				serializer.WriteObject(fileStream, model);
			}
		}

		public static SdtQuickModel GetTickModel()
		{
			var fileInfo = new FileInfo(SdtQuickTickFilePath);
			// 初始化返回值
			if(!fileInfo.Exists)
				return new SdtQuickModel { TickEnum = "", TickId = "" };

			var serializer = new DataContractJsonSerializer(typeof(SdtQuickModel));

			using(var fs = fileInfo.Open(FileMode.Open, FileAccess.Read))
			{
				// Malformed or empty file content makes ReadObject throw a SerializationException.
				return (SdtQuickModel)serializer.ReadObject(fs);
			}
		}
	}

	/// <summary>
	/// There are no DataContract attributes, so the JSON serializer maps the public read-write
	/// properties TickEnum and TickId as members.
	/// </summary>
	public class SdtQuickModel
	{
		private string _tickEnum;

		public string TickEnum
		{
			get { return _tickEnum; }
			set { _tickEnum = value; }
		}
		private string _tickId;

		public string TickId
		{
			get { return _tickId; }
			set { _tickId = value; }
		}
	}
}
