/*
 * On the game-over screen, Start applies the last match score as a change to TimeInGamePreference,
 * adds the same amount as coins, and reports the score and the preference's new value to two
 * leaderboards. Update keeps the text showing that score.
 */
using Core.Preferences;
using Core.Variables;
using UnityEngine;
using UnityEngine.UI;

namespace Score
{
	public class GameOverScoreWrapper : MonoBehaviour
	{
		public Text ScoreText;
		public IntReference LastGameScore;
		public IntPreference TimeInGamePreference;

		private void Start()
		{
			TimeInGamePreference.ApplyChange(LastGameScore.Value);
			Singleton<Store.ItemStorage>.Instance.AddCoins(LastGameScore.Value);    

			// Report results are ignored.
			Social.ReportScore(LastGameScore.Value, "LEADERBOARD_ID_LAST_SCORE", success => { });
			Social.ReportScore(TimeInGamePreference.GetValue(), "LEADERBOARD_ID_TOTAL_SCORE", success => { });
		}

		private void Update()
		{
			ScoreText.enabled = true;
			ScoreText.text = LastGameScore.Value.ToString();
		}
	}
}
