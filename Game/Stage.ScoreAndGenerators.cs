/*
 * Ends a round by saving best scores and filling the score panels, and drives level start, retry,
 * tutorial-stage advance and wave advance through hand-built coroutine state machines. Each
 * generator stores the Stage plus any arguments, and its GetEnumerator returns a fresh enumerator
 * whose MoveNext switches on _state. Yield(n, wait) records n as the next state and hands the
 * WaitForSeconds to Unity, so the next MoveNext call runs case n. YieldDefault(1) followed by
 * false ends the sequence, and later calls hit case 1 and return false. The generators share Stage
 * fields such as stage_round, go, surego, enemies and the bonus settings, plus the static
 * current_Level and shotNum, and reach other objects through SendMessage.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class Stage : MonoBehaviour
{
	/// <summary>
	/// Only levels 70 and 91 keep a best score, each under its own key, and the stored value is
	/// raised only when currentScore is strictly greater. ScorePanel[2] then shows the stored best.
	/// For every other level, ScorePanel[2] is left unchanged.
	/// </summary>
	public virtual void SaveScore()
	{
		if (current_Level == 70)
		{
			if (PreviewLabs.PlayerPrefs.GetInt("SurvivalMode_BestScore") < currentScore)
			{
				PreviewLabs.PlayerPrefs.SetInt("SurvivalMode_BestScore", currentScore);
			}
			ScorePanel[2].SendMessage("setText", RuntimeServices.op_Addition(string.Empty, PreviewLabs.PlayerPrefs.GetInt("SurvivalMode_BestScore")));
		}
		else if (current_Level == 91)
		{
			if (PreviewLabs.PlayerPrefs.GetInt("ExtraMode_BestScore") < currentScore)
			{
				PreviewLabs.PlayerPrefs.SetInt("ExtraMode_BestScore", currentScore);
			}
			ScorePanel[2].SendMessage("setText", RuntimeServices.op_Addition(string.Empty, PreviewLabs.PlayerPrefs.GetInt("ExtraMode_BestScore")));
		}
		// Builds four lines separated by "\n", in the order stage_round, enemies, maxChains,
		// maxCombos. Each line is Color.white concatenated through Boo's runtime addition,
		// followed by the stat.
		object obj = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Color.white, string.Empty), stage_round), "\n"), Color.white), string.Empty), enemies), "\n"), Color.white), string.Empty), maxChains), "\n"), Color.white), string.Empty), maxCombos);
		ScorePanel[0].SendMessage("setText", RuntimeServices.op_Addition(string.Empty, obj));
		ScorePanel[1].SendMessage("setText", RuntimeServices.op_Addition(string.Empty, currentScore));
		// Sent only after any SetInt above, so a new best is already stored when the SaveDataFlush
		// handler on this GameObject runs.
		SendMessage("SaveDataFlush");
		// Passes current_Level as the argument, which UpdateOpenFeint forwards as the end-stars
		// value.
		UpdateOpenFeint(current_Level);
	}

	/// <summary>
	/// Hands the final wave, the current score and the argument to ui_levelcontrol as its
	/// end-of-game values.
	/// </summary>
	public virtual void UpdateOpenFeint(int tmpScore)
	{
		ui_levelcontrol.SendMessage("set_endWave", stage_round);
		ui_levelcontrol.SendMessage("set_endScore", currentScore);
		ui_levelcontrol.SendMessage("set_endStars", tmpScore);
	}

	public virtual void Main()
	{
	}

	/// <summary>
	/// Captures the level number and the Stage. Every GetEnumerator call builds a new enumerator
	/// starting at state 0, so the start sequence can be run again.
	/// </summary>
	[Serializable]
	internal sealed class StartLevelGenerator : GenericGenerator<WaitForSeconds>
	{
		internal int _num;

		internal Stage _self;

		public StartLevelGenerator(int num, Stage self_)
		{
			_num = num;
			_self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new StartLevelEnumerator(_num, _self);
		}

		[Serializable]
		internal sealed class StartLevelEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int _num;

			internal Stage _self;

			public StartLevelEnumerator(int num, Stage self_)
			{
				_num = num;
				_self = self_;
			}

			/// <summary>
			/// The first call waits 1.6 s. State 2 then resets counters and configures the level,
			/// followed by a 2 s wait. State 3 enables the pause button and finishes.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Counters are cleared and current_Level is set before newStart runs, so
					// newStart sees the new level with zeroed shot and hit counts.
					_self.Spawn_num = 0;
					Stage.current_Level = _num;
					_self.setAllScoresZero();
					Stage.shotNum = 0;
					_self.hitNum = 0;
					_self.hit_Leader = 0;
					_self.oneShotTime_flag = false;
					_self.newStart();
					_self.gameStageOff = false;
					_self.currentScore_obj.active = true;
					// chain_control is opened for every level here, and the 71–90 branch below
					// closes it again.
					_self.chain_control.SendMessage("open");
					// Levels above 100 are tutorials. They spawn the flower with 5, hold play with
					// go = false, show the tutorial for the level and hide the score object.
					if (_num > 100)
					{
						_self.SendMessage("SpawnFlower", 5);
						_self.go = false;
						_self.LevelTitleScript.SendMessage("ShowTutorial", Stage.current_Level);
						_self.currentScore_obj.active = false;
					}
					else if (_num == 70 || _num == 91)
					{
						_self.go = false;
						if (_num == 91)
						{
							_self.bonusEnemyNumSet = 20;
							_self.bonusPercent = 6f;
							_self.bonusEnemyNum = 19;
						}
						else if (_self.stage_round > 0 && _self.stage_round < 6)
						{
							_self.bonusEnemyNumSet = 10;
							_self.bonusPercent = 3f;
						}
						else if (_self.stage_round > 5 && _self.stage_round < 11)
						{
							_self.bonusEnemyNumSet = 12;
							_self.bonusPercent = 4f;
						}
						else if (_self.stage_round > 10 && _self.stage_round < 21)
						{
							_self.bonusEnemyNumSet = 15;
							_self.bonusPercent = 5f;
						}
						else if (_self.stage_round > 20)
						{
							_self.bonusEnemyNumSet = 20;
							_self.bonusPercent = 5.5f;
						}
						// On any device type other than "iphone3gs", the flower always spawns with
						// 5. On that device, rounds 5, 10, 15 and so on first run loadAllScores
						// and spawn with the saved PlayerHp.
						if (_self.iOStype != "iphone3gs")
						{
							_self.SendMessage("SpawnFlower", 5);
						}
						else if (_self.stage_round > 0 && _self.stage_round % 5 == 0)
						{
							_self.loadAllScores();
							_self.SendMessage("SpawnFlower", PreviewLabs.PlayerPrefs.GetInt("PlayerHp"));
						}
						else
						{
							_self.SendMessage("SpawnFlower", 5);
						}
						// stage_round counts from 0, so the wave banner shows one more than the
						// stored round.
						_self.WaveScript.SendMessage("ShowWave", _self.stage_round + 1);
					}
					else if (_num > 70 && _num <= 90)
					{
						_self.stage_round = _num - 71;
						if (_self.stage_round >= 0 && _self.stage_round <= 4)
						{
							_self.bonusEnemyNumSet = 10;
							_self.bonusPercent = 3f;
						}
						else if (_self.stage_round >= 5 && _self.stage_round <= 9)
						{
							_self.bonusEnemyNumSet = 12;
							_self.bonusPercent = 4f;
						}
						else
						{
							_self.bonusEnemyNumSet = 15;
							_self.bonusPercent = 5f;
						}
						_self.SendMessage("SpawnFlower", 5);
						_self.go = false;
						_self.WaveScript.SendMessage("ShowWave", _self.stage_round + 1);
						_self.currentScore_obj.active = false;
						_self.chain_control.SendMessage("close");
					}
					// State 3 runs after 2 s.
					return Yield(3, new WaitForSeconds(2f));
				case 3:
					_self.pause_btn.active = true;
					YieldDefault(1);
					return false;
				default:
					return Yield(2, new WaitForSeconds(1.6f));
				}
			}
		}
	}

	/// <summary>
	/// Replays the current tutorial round for levels 101 and 102. Every other level ends on the
	/// first call without waiting.
	/// </summary>
	[Serializable]
	internal sealed class RetryRoundGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Stage _self;

		public RetryRoundGenerator(Stage self_)
		{
			_self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new RetryRoundEnumerator(_self);
		}

		[Serializable]
		internal sealed class RetryRoundEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Stage _self;

			public RetryRoundEnumerator(Stage self_)
			{
				_self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
				case 3:
					_self.player.SendMessage("setallowFire", true);
					YieldDefault(1);
					return false;
				}
				// For level 101, round 3 steps stage_round back to 2 and sets surego, then ends at
				// once. Round 4 clears enemies and counters, respawns the flower and restarts the
				// follow-tutorial spawn, then re-enables firing 2.3 s later through state 2.
				if (Stage.current_Level == 101)
				{
					if (_self.stage_round == 3)
					{
						_self.stage_round = 2;
						_self.surego = true;
					}
					else if (_self.stage_round == 4)
					{
						_self.SendMessage("killAll");
						_self.enemies = 0;
						_self.hitNum = 0;
						_self.hit_Leader = 0;
						_self.SendMessage("SpawnFlower", 5);
						_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Follow_tutorial"));
						_self.surego = true;
						return Yield(2, new WaitForSeconds(2.3f));
					}
				}
				else if (Stage.current_Level == 102)
				{
					if (_self.stage_round == 2)
					{
						_self.go = false;
						_self.oneShotTime_flag = false;
						_self.SendMessage("killAll");
						_self.enemies = 0;
						Stage.shotNum = 0;
						_self.hitNum = 0;
						_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Standing2"));
						_self.surego = true;
					}
					else if (_self.stage_round == 3)
					{
						_self.go = false;
						_self.oneShotTime_flag = false;
						_self.SendMessage("killAll");
						_self.enemies = 0;
						Stage.shotNum = 0;
						_self.hitNum = 0;
						_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Standing"));
						_self.surego = true;
					}
					else if (_self.stage_round == 4)
					{
						_self.go = false;
						_self.oneShotTime_flag = false;
						_self.SendMessage("killAll");
						_self.enemies = 0;
						Stage.shotNum = 0;
						_self.hitNum = 0;
						_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Standing3"));
						_self.surego = true;
					}
					return Yield(3, new WaitForSeconds(1f));
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Advances the tutorial levels 101–103 by one round, positioning hint hands and setting enemy
	/// count and speed for slot 0 before restarting a spawn routine.
	/// </summary>
	[Serializable]
	internal sealed class NextStageGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Stage _self;

		public NextStageGenerator(Stage self_)
		{
			_self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new NextStageEnumerator(_self);
		}

		[Serializable]
		internal sealed class NextStageEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Stage _self;

			public NextStageEnumerator(Stage self_)
			{
				_self = self_;
			}

			/// <summary>
			/// The first call always runs the block after the switch. Cases 2–5 are only reached
			/// after one of the Yield calls below picks them.
			/// </summary>
			public override bool MoveNext()
			{
				Vector3 angles;
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Reached from level 101 round 2. The hint component is added only if it is
					// missing, then the hand is reactivated, restarted and posed before a single
					// slow standing enemy is spawned.
					if (!_self.hand_line.GetComponent("HowToAni_1"))
					{
						_self.hand_line.AddComponent("HowToAni_1");
					}
					_self.hand_line.SetActiveRecursively(true);
					_self.hand_line.SendMessage("restart");
					_self.hand_line.transform.localPosition = new Vector3(-6.95f, 1.42f, -1f);
					// localEulerAngles returns a Vector3 copy, so an axis is changed on the copy
					// and the whole vector is written back. Setting angles.z without the
					// assignment would not rotate the hand.
					angles = _self.hand_line.transform.localEulerAngles;
					angles.z = 0f;
					_self.hand_line.transform.localEulerAngles = angles;
					_self.enemyNum[0] = 1;
					_self.enemySpeed[0] = 0.2f;
					_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Standing"));
					_self.surego = true;
					YieldDefault(1);
					return false;
				case 3:
				// States 3 and 4 come from level 101 rounds 4 and 5 and only re-enable firing
				// after their waits.
				case 4:
					_self.player.SendMessage("setallowFire", true);
					YieldDefault(1);
					return false;
				// Reached from level 103 round 4. It swaps the hand to the other hint component
				// with z rotated to -90, then re-enables firing.
				case 5:
					if (!_self.hand_line.GetComponent("HowToAni_1_tuto3"))
					{
						_self.hand_line.AddComponent("HowToAni_1_tuto3");
					}
					_self.hand_line.SetActiveRecursively(true);
					_self.hand_line.SendMessage("restart");
					_self.hand_line.transform.localPosition = new Vector3(-6.37f, 1.38f, -1.71f);
					angles = _self.hand_line.transform.localEulerAngles;
					angles.z = -90f;
					_self.hand_line.transform.localEulerAngles = angles;
					_self.player.SendMessage("setallowFire", true);
					_self.surego = true;
					YieldDefault(1);
					return false;
				}
				_self.enemies = 0;
				Stage.shotNum = 0;
				_self.hitNum = 0;
				_self.hit_Leader = 0;
				_self.oneShotTime_flag = false;
				// Every advance zeroes the per-round counters and currentScore, and sets go back
				// to true, before the level-specific setup reads the incremented round.
				_self.stage_round++;
				_self.go = true;
				_self.currentScore = 0;
				int round = _self.stage_round;
				if (Stage.current_Level == 101)
				{
					if (round == 2)
					{
						// Unity defers Object.Destroy to the end of the frame. The 0.1 s wait puts
						// the add-and-restart of the hint component in state 2 into a later frame
						// than the removal.
						Object.Destroy(_self.hand_line.GetComponent("HowToAni_1_tuto3"));
						return Yield(2, new WaitForSeconds(0.1f));
					}
					if (round == 3)
					{
						_self.surego = true;
					}
					else if (round == 4)
					{
						// Round 4 spawns three followers at speed 0.2, then waits 2.3 s before
						// state 3 allows firing. Round 5 clears the enemy count and waits 0.5 s
						// before state 4 does the same.
						_self.enemyNum[0] = 3;
						_self.enemySpeed[0] = 0.2f;
						_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Follow_tutorial"));
						_self.surego = true;
						return Yield(3, new WaitForSeconds(2.3f));
					}
					else if (round == 5)
					{
						_self.surego = true;
						_self.enemies = 0;
						return Yield(4, new WaitForSeconds(0.5f));
					}
				}
				else if (Stage.current_Level == 102)
				{
					if (round == 2)
					{
						// The first hand gets a 3.5 s wait before its animation restarts and is
						// posed at y -20, z 290, while the second hand stays hidden for this
						// one-enemy round.
						_self.hand2_line[0].SetActiveRecursively(true);
						_self.hand2_line[0].SendMessage("setWaitTime", 3.5f);
						_self.hand2_line[0].SendMessage("restart");
						_self.hand2_line[0].transform.localPosition = new Vector3(-6.23f, 0.77f, -0.78f);
						angles = _self.hand2_line[0].transform.localEulerAngles;
						angles.y = -20f;
						_self.hand2_line[0].transform.localEulerAngles = angles;
						angles = _self.hand2_line[0].transform.localEulerAngles;
						angles.z = 290f;
						_self.hand2_line[0].transform.localEulerAngles = angles;
						_self.hand2_line[1].active = false;
						_self.enemyNum[0] = 1;
						_self.enemySpeed[0] = 0.2f;
						_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Standing2"));
						_self.surego = true;
					}
					else if (round == 3)
					{
						// Round 3 repositions the first hand to x 62, y -20, z 0 and shows and
						// restarts the second hand, with two standing enemies.
						_self.hand2_line[0].transform.localPosition = new Vector3(-7.16f, 0.77f, -0.38f);
						angles = _self.hand2_line[0].transform.localEulerAngles;
						angles.x = 62f;
						_self.hand2_line[0].transform.localEulerAngles = angles;
						angles = _self.hand2_line[0].transform.localEulerAngles;
						angles.y = -20f;
						_self.hand2_line[0].transform.localEulerAngles = angles;
						angles = _self.hand2_line[0].transform.localEulerAngles;
						angles.z = 0f;
						_self.hand2_line[0].transform.localEulerAngles = angles;
						_self.hand2_line[1].active = true;
						_self.hand2_line[1].SendMessage("restart");
						_self.enemyNum[0] = 2;
						_self.enemySpeed[0] = 0.2f;
						_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Standing"));
						_self.surego = true;
					}
					else if (round == 4)
					{
						_self.hand2_line[0].SetActiveRecursively(false);
						_self.hand2_line[1].active = false;
						_self.enemyNum[0] = 6;
						_self.enemySpeed[0] = 0.2f;
						_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Standing3"));
						_self.surego = true;
					}
					else if (round == 5)
					{
						// Round 5 uses enemy slot 3 instead of slot 0: a single shielded enemy
						// with speed 0, started through ResetStage4.
						_self.enemySpeed[3] = 0f;
						_self.enemyNum[3] = 1;
						_self.StartCoroutine_Auto(_self.ResetStage4("SpawnEnemy_Standing_shield"));
						_self.surego = true;
					}
				}
				else if (Stage.current_Level == 103)
				{
					if (round == 2)
					{
						_self.enemyNum[0] = 1;
						_self.enemySpeed[0] = 0.2f;
						// Round 2 of level 103 sets the gift type to "mine" with one slow enemy.
						// Round 3 only sets surego.
						_self.GiftType = "mine";
						_self.surego = true;
					}
					else if (round == 3)
					{
						_self.surego = true;
					}
					else if (round == 4)
					{
						// Round 4 removes the first hint component and hands over to state 5 after
						// 0.1 s. Rounds 5 and 7 restart spawns with 3 team enemies and 5 single
						// enemies at speed 0.3.
						Object.Destroy(_self.hand_line.GetComponent("HowToAni_1"));
						return Yield(5, new WaitForSeconds(0.1f));
					}
					else if (round == 5)
					{
						_self.enemyNum[0] = 3;
						_self.enemySpeed[0] = 0.2f;
						_self.hand_line.SetActiveRecursively(false);
						_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Team2"));
						_self.player.SendMessage("setallowFire", true);
						_self.surego = true;
					}
					else if (round == 6)
					{
						_self.surego = true;
						_self.player.SendMessage("setallowFire", true);
					}
					else if (round == 7)
					{
						_self.enemySpeed[0] = 0.3f;
						_self.enemyNum[0] = 5;
						_self.StartCoroutine_Auto(_self.ResetStage("SpawnEnemy_Single"));
						_self.player.SendMessage("setallowFire", true);
						_self.surego = true;
					}
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Starts the next survival (70) or extra (91) wave after a 0.5 s delay. It does not change
	/// stage_round, so the checks below use the round already set by the caller.
	/// </summary>
	[Serializable]
	internal sealed class NextWaveGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Stage _self;

		public NextWaveGenerator(Stage self_)
		{
			_self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new NextWaveEnumerator(_self);
		}

		[Serializable]
		internal sealed class NextWaveEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Stage _self;

			public NextWaveEnumerator(Stage self_)
			{
				_self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					break;
				default:
					return Yield(2, new WaitForSeconds(0.5f));
				}
				// Restores normal game speed and starts fading the audio out before the wave
				// setup.
				Time.timeScale = 1f;
				_self.StartCoroutine_Auto(_self.FadeAudio(_self.fadeTime, Fade.Out));
				if (_self.iOStype != "iphone3gs")
				{
					// On devices other than "iphone3gs", level 70 changes lighting at rounds 5, 10
					// and 15, raises the bonus at rounds 5, 10 and 20, and always shows the next
					// wave.
					if (Stage.current_Level == 70)
					{
						_self.isBreak = true;
						if (_self.stage_round == 5)
						{
							_self.ui_levelcontrol.SendMessage("setEvening_70");
							_self.bonusEnemyNumSet = 12;
							_self.bonusPercent = 4f;
						}
						else if (_self.stage_round == 10)
						{
							_self.ui_levelcontrol.SendMessage("setNight_70");
							_self.bonusEnemyNumSet = 15;
							_self.bonusPercent = 5f;
						}
						else if (_self.stage_round == 15)
						{
							_self.ui_levelcontrol.SendMessage("setDarkness");
						}
						else if (_self.stage_round == 20)
						{
							_self.bonusEnemyNumSet = 20;
							_self.bonusPercent = 5.5f;
						}
						_self.WaveScript.SendMessage("ShowWave", _self.stage_round + 1);
					}
					else if (Stage.current_Level == 91)
					{
						_self.isBreak = true;
						_self.WaveScript.SendMessage("ShowWave", _self.stage_round + 1);
					}
				}
				else
				{
					// On "iphone3gs", the round is saved first. Level 70 applies the same bonus
					// steps without lighting changes. For both modes, rounds 5, 10, 15 and so on
					// start saveAllScores instead of sending ShowWave here.
					_self.saveStageRound();
					if (Stage.current_Level == 70)
					{
						_self.isBreak = true;
						if (_self.stage_round == 5)
						{
							_self.bonusEnemyNumSet = 12;
							_self.bonusPercent = 4f;
						}
						else if (_self.stage_round == 10)
						{
							_self.bonusEnemyNumSet = 15;
							_self.bonusPercent = 5f;
						}
						else if (_self.stage_round == 20)
						{
							_self.bonusEnemyNumSet = 20;
							_self.bonusPercent = 5.5f;
						}
						if (_self.stage_round > 0 && _self.stage_round % 5 == 0)
						{
							_self.StartCoroutine_Auto(_self.saveAllScores());
						}
						else
						{
							_self.WaveScript.SendMessage("ShowWave", _self.stage_round + 1);
						}
					}
					else if (Stage.current_Level == 91)
					{
						_self.isBreak = true;
						if (_self.stage_round > 0 && _self.stage_round % 5 == 0)
						{
							_self.StartCoroutine_Auto(_self.saveAllScores());
						}
						else
						{
							_self.WaveScript.SendMessage("ShowWave", _self.stage_round + 1);
						}
					}
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[Serializable]
	internal sealed partial class SpawnFlowerGenerator : GenericGenerator<WaitForSeconds>
	{
		internal string _type;

		internal Stage _self;

		public SpawnFlowerGenerator(string Type, Stage self_)
		{
			_type = Type;
			_self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new SpawnFlowerEnumerator(_type, _self);
		}

		[Serializable]
		internal sealed partial class SpawnFlowerEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int _i;

			internal GameObject _poof;

			internal GameObject _spawn;

			internal FlowerLifeControl _target;

			internal int spawnX;

			internal int spawnY;

			internal string _type;

			internal Stage _self;

			public SpawnFlowerEnumerator(string Type, Stage self_)
			{
				_type = Type;
				_self = self_;
			}

			/// <summary>
			/// Returns false on the very first call, so starting this coroutine ends at once
			/// without yielding, and no field beyond _type and _self is touched.
			/// </summary>
			public override bool MoveNext() { return false; }
		}
	}
}
