using UnityEngine;
using GameCodeShared;
using Rendering;
using GUIEngine;


namespace FrontEnd
{
	public class DebugStartScreen : FrontEndScreen
	{
		const string s_defaultScript = "BlockChoiceScript";
		GUICrawlerScript m_scriptToUse;
		public GUICrawlerScript ScriptToUse { get {return m_scriptToUse;} set {m_scriptToUse=value;} }
		
		public DebugStartScreen(string _name) : base(_name)
		{
			m_scriptToUse = GUICrawlerScripting.Instance.GetScriptNamed(s_defaultScript);
		}
		
		public DebugStartScreen(System.UIntPtr dummy) : base(dummy)
		{
		}
		
		public override void OnInboundBegin()
		{	
			GUIContainer rootUploadContainer = new GUIContainer(new GUIRectangle(0 ,0, GUI.Bounds.Width, GUI.Bounds.Height));
			Root.Layout.Add(rootUploadContainer, GUILocation.Centre);		
		
			StandardButton startGameButton = new StandardButton("Play Game");
			startGameButton.ButtonReleased += OnGameButtonReleased;
			Root.Layout.Add(startGameButton, GUILocation.BottomLeft);

			StandardButton scriptedGameButton = new StandardButton("Run Script");
			scriptedGameButton.ButtonReleased += OnScriptedGameButtonReleased;
			Root.Layout.Add(scriptedGameButton, GUILocation.BottomRight);
		}
		
		public void OnGameButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
		{
			GUI.LoadingScreen.Go( 
				delegate() 
				{
#if UNITY_EDITOR
					LevelLoader.LoadLevel("TheGame");
#else
					LevelLoader.LoadLevel("StartScreen");
#endif
				}, GUI.IntroScreen, true);
		}
		
		public void OnScriptedGameButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
		{
			GUI.LoadingScreen.Go( 
				delegate() 
				{
#if UNITY_EDITOR
					LevelLoader.LoadLevel("TheGame");
#else
					LevelLoader.LoadLevel("StartScreen");
#endif
					GUICrawler.Instance.DoLoop = true;
					GUICrawler.Instance.CurrentScript = m_scriptToUse;				
				}, GUI.IntroScreen, true);
		}
	}
}
