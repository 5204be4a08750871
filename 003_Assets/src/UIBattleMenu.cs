/*
 * Pause popup for a battle. Quit reports a level failure for the current dungeon, then loads scene
 * 2 through the loading UI. Resume and a click on the mask both call ResumeHandler, if one is set,
 * before closing. The sound toggle mutes or unmutes both sound effects and sound together and
 * saves the choice to PlayerPrefs.
 */
using System;
using UnityEngine;

public class UIBattleMenu : UIPopBase {
		public tk2dUIItem       ButtonQuit;
		public tk2dUIItem       ButtonResume;
		public Animator[]       Animators;
		public tk2dUIToggleButton ButtonSound;

		public System.Action ResumeHandler;

    protected override void _Awake ()
    {
			base._Awake();

			ButtonQuit.OnClick += OnButtonQuitClick;
			ButtonResume.OnClick += OnButtonResumeClick;

			// The toggle starts on unless both sound effects and sound are muted.
			ButtonSound.IsOn = !(MySoundManager.Instance.IsMuteSE && MySoundManager.Instance.IsMuteSound);
			ButtonSound.OnToggle += OnButtonSoundClick;
    }

		protected override void _SetShow ()
		{
			base._SetShow ();
		}

		protected override void _SetClose()
		{
			base._SetClose ();
		}

		private void OnButtonQuitClick () {
				DCLevels.fail (mySingleton<MyBattleManager>.Instance.GetCurrentDungeon().name + "(" + mySingleton<MyBattleManager>.Instance.GetCurrentDungeon().id + ")", "exit");

			(mySingleton<MyUIManager>.Instance.UI_Control.ShowUI (UIConfig.ui_Loading, 0) as UILoading)
							.LoadScene (2, null);
		}

		private void OnButtonResumeClick () {
			if( ResumeHandler != null )
				ResumeHandler();

			Close ();
		}

		private void OnButtonSoundClick (tk2dUIToggleButton button) {
			MySoundManager.Instance.MuteSE( !button.IsOn );
			MySoundManager.Instance.MuteSound( !button.IsOn );

			// Stores 1 when muted and 0 when sound is on, the reverse of the toggle state.
			PlayerPrefs.SetInt("mute_sound", button.IsOn ? 0 : 1);
			PlayerPrefs.Save();
		}

		#region implemented abstract members of UIPopBase

		protected override void _OnMaskClick ()
		{
			if( ResumeHandler != null )
				ResumeHandler();
			
			Close ();
		}

		#endregion
}
