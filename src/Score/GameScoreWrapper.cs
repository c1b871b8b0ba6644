/*
 * Shows the running match score only while the state is Game. It writes that score into
 * LastGameScore on every frame in which the time context has time.
 */
using Core.Variables;
using UnityEngine;
using UnityEngine.UI;

namespace Score
{
    public class GameScoreWrapper : MonoBehaviour
    {
        private TimeContext _timeCtx;
        private StateContext _stateCtx;

        public Text ScoreText;
        public Image ScoreImage;

        public IntVariable LastGameScore;

        private void Start()
        {
            _timeCtx = Contexts.sharedInstance.time;
            _stateCtx = Contexts.sharedInstance.state;
        }

        private void Update()
        {
	        // False when no state is set, so the text and image stay hidden until a state exists.
	        var isTextVisible = _stateCtx.hasState && _stateCtx.state.GameState == StateComponent.State.Game;
	        
	        ScoreText.enabled = _stateCtx.hasState && isTextVisible;
	        ScoreImage.enabled = isTextVisible;
	        
            if (_timeCtx.hasTime)
            {
                var score = _timeCtx.time.TimeSinceMatchStarted;
                ScoreText.text = score.ToString();
                // While time is missing, the variable keeps its last written value.
                LastGameScore.SetValue(score);
            }
        }
    }
}
