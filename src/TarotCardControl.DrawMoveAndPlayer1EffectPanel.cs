/*
 * Animates a tarot card draw for whichever player's turn it is, and fills the shared effect panel
 * with a tarot card's name, cost and description. Both draw coroutines follow one pattern. They
 * refuse to start while iTweenMoving is set, play the draw sound, set iTweenMoving, tween the
 * drawn card dtc to a hand slot over one second, set cardcontrol.clickoff, wait one second, then
 * send the OnCompleteHandler and display_tarotcard RPCs to every client. Wait_1time raises the
 * same flag and runs OnCompleteHandler locally after the same delay. Card_effect_display1 runs as
 * a Photon RPC and picks its text from player 1's tarot array by index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ExitGames.Client.Photon;

public partial class TarotCardControl : Photon.MonoBehaviour
{
	/// <summary>
	/// Normal draw animation. The target slot is the first of indices 1, 2 and 3 in the current
	/// player's tarot array that holds -1, and slot 4 otherwise. For example, with p1tc[1] = 5 and
	/// p1tc[2] = -1, dtc moves to p1tc2posi. Index 0 and index 4 are never inspected. Nothing at
	/// all happens when iTweenMoving is already set or the turn is neither PLAYER1 nor PLAYER2, so
	/// a second start during a draw animation is dropped.
	/// </summary>
	public IEnumerator movetodrowtc()
	{
		//移動中でないのとp1のターンの時に実行
		if (cardcontrol.TURN == cardcontrol.PLAYER1 && !iTweenMoving)
		{
			//ドローSE鳴らす
			if (PlayerPrefs.GetInt("SE") == 0)
			{
				// The sound plays only when the SE preference is 0. PlayerPrefs.GetInt returns 0
				// for a missing key, so sound is on until another value is stored.
				Sound.PlaySe("drow", -1);
			}
			//移動中にして
			this.iTweenMoving = true;
			//配列1が-1の場合対象のゲームオブジェクトを移動して
			if (p1tc[1] == -1)
			{
				// Only x and y are tweened, in local space, so dtc keeps its z. The one-second
				// time matches the wait that follows.
				iTween.MoveTo(dtc, iTween.Hash("x",p1tc1posi.x,"y",p1tc1posi.y,
				"islocal",true,"time",1f));
				//配列2が-1の場合対象のゲームオブジェクトを移動して
			}
			else if(p1tc[2] == -1)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p1tc2posi.x,"y",p1tc2posi.y,
				"islocal",true,"time",1f));
			}
			else if (p1tc[3] == -1)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p1tc3posi.x,"y",p1tc3posi.y,
				"islocal",true,"time",1f));
			}
			else if (p1tc[3] != -1)
			{
				// This condition is always true once the three checks above fail. So a hand with
				// slots 1 to 3 filled sends the card to slot 4 whatever p1tc[4] holds.
				iTween.MoveTo(dtc, iTween.Hash("x",p1tc4posi.x,"y",p1tc4posi.y,
				"islocal",true,"time",1f));
			}
			// Set before the wait so the flag covers the whole animation; nothing in this file
			// clears it again. After the wait, OnCompleteHandler is sent before display_tarotcard,
			// and PhotonTargets.All includes this client as well as the others.
			cardcontrol.clickoff = true;

			//一秒待つ
			yield return new WaitForSeconds(1f);

			//完了
			this.photonView.RPC("OnCompleteHandler", PhotonTargets.All);
			//タロットカードが増えた後のタロットカードを表示する
				this.photonView.RPC("display_tarotcard", PhotonTargets.All);


		}
		//p2のターンの時に対象のゲームオブジェクト移動
		else if (cardcontrol.TURN == cardcontrol.PLAYER2 && !iTweenMoving)
		{
			//ドローSE鳴らす
			if (PlayerPrefs.GetInt("SE") == 0)
			{
				Sound.PlaySe("drow", -1);
			}
			// Player 2 mirrors the player 1 branch using p2tc and the p2tc slot positions. Its
			// final case is a plain else, which gives the same result as the player 1 chain.
			this.iTweenMoving = true;
			// For example, p2tc[1] = 3, p2tc[2] = 8, p2tc[3] = -1 sends dtc to p2tc3posi.
			if (p2tc[1] == -1)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p2tc1posi.x,"y",p2tc1posi.y,
				"islocal",true,"time",1f));
			}
			else if(p2tc[2] == -1)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p2tc2posi.x,"y",p2tc2posi.y,
				"islocal",true,"time",1f));
			}
			else if (p2tc[3] == -1)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p2tc3posi.x,"y",p2tc3posi.y,
				"islocal",true,"time",1f));
			}
			else
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p2tc4posi.x,"y",p2tc4posi.y,
				"islocal",true,"time",1f));
			}
			cardcontrol.clickoff = true;
			// The one-second wait covers the tween, so both RPCs go out only after dtc has reached
			// its slot.
			yield return new WaitForSeconds(1f);

			//完了
			this.photonView.RPC("OnCompleteHandler", PhotonTargets.All);
			//タロットカードが増えた後のタロットカードを表示する
				this.photonView.RPC("display_tarotcard", PhotonTargets.All);
		}
	}

	/// <summary>
	/// Draw variant that takes the target slot from the caller instead of searching for an empty
	/// one. obj is compared against the current player's four slot objects; dtc flies to the
	/// matching slot's position while that slot object shrinks to 0.001 scale over the same second.
	/// When obj is dtc itself, dtc is destroyed at once and nothing is tweened. When obj matches
	/// none of them, no tween runs but the sound, flags, wait and RPCs still happen.
	/// </summary>
	public IEnumerator movetodrowtcMAX(GameObject obj)
	{
		if (cardcontrol.TURN == cardcontrol.PLAYER1 && !iTweenMoving)
		{
			//ドローSE鳴らす
			if (PlayerPrefs.GetInt("SE") == 0)
			{
				Sound.PlaySe("drow", -1);
			}
			this.iTweenMoving = true;
			// Only player 1's slot objects are tested in this branch, so passing a p2tc object on
			// player 1's turn matches nothing.
			if(obj == p1tc1)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p1tc1posi.x,"y",p1tc1posi.y,
				"islocal",true,"time",1f));
				// ScaleTo sets only x and y here, leaving z unchanged, and runs alongside the move
				// so the old card shrinks while the new one arrives.
				iTween.ScaleTo(p1tc1, iTween.Hash("x", 0.001f, "y", 0.001f,"time", 1f));
			}
			else if(obj == p1tc2)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p1tc2posi.x,"y",p1tc2posi.y,
				"islocal",true,"time",1f));
				iTween.ScaleTo(p1tc2, iTween.Hash("x", 0.001f, "y", 0.001f,"time", 1f));
			}
			else if(obj == p1tc3)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p1tc3posi.x,"y",p1tc3posi.y,
				"islocal",true,"time",1f));
				iTween.ScaleTo(p1tc3, iTween.Hash("x", 0.001f, "y", 0.001f,"time", 1f));
			}
			else if(obj == p1tc4)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p1tc4posi.x,"y",p1tc4posi.y,
				"islocal",true,"time",1f));
				iTween.ScaleTo(p1tc4, iTween.Hash("x", 0.001f, "y", 0.001f,"time", 1f));
			}
			else if(obj == dtc)
			{
				// DestroyImmediate removes dtc within this frame. The rest of this coroutine does
				// not touch dtc again, so the wait and RPCs proceed normally.
				GameObject.DestroyImmediate(dtc);
			}
			// Set for every outcome of the comparison chain above, including the destroy and
			// no-match cases.
			cardcontrol.clickoff = true;

			//一秒待つ
			yield return new WaitForSeconds(1f);

			//完了
			this.photonView.RPC("OnCompleteHandler", PhotonTargets.All);
			//タロットカードが増えた後のタロットカードを表示する
				this.photonView.RPC("display_tarotcard", PhotonTargets.All);

		}
		//p2のターンの時に対象のゲームオブジェクト移動
		else if (cardcontrol.TURN == cardcontrol.PLAYER2 && !iTweenMoving)
		{
			//ドローSE鳴らす
			if (PlayerPrefs.GetInt("SE") == 0)
			{
				Sound.PlaySe("drow", -1);
			}
			this.iTweenMoving = true;
			// Same comparison chain as player 1, checked against the p2tc slot objects and
			// positions.
			if(obj == p2tc1)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p2tc1posi.x,"y",p2tc1posi.y,
				"islocal",true,"time",1f));
				iTween.ScaleTo(p2tc1, iTween.Hash("x", 0.001f, "y", 0.001f,"time", 1f));
			}
			else if(obj == p2tc2)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p2tc2posi.x,"y",p2tc2posi.y,
				"islocal",true,"time",1f));
				iTween.ScaleTo(p2tc2, iTween.Hash("x", 0.001f, "y", 0.001f,"time", 1f));
			}
			else if(obj == p2tc3)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p2tc3posi.x,"y",p2tc3posi.y,
				"islocal",true,"time",1f));
				iTween.ScaleTo(p2tc3, iTween.Hash("x", 0.001f, "y", 0.001f,"time", 1f));
			}
			else if(obj == p2tc4)
			{
				iTween.MoveTo(dtc, iTween.Hash("x",p2tc4posi.x,"y",p2tc4posi.y,
				"islocal",true,"time",1f));
				iTween.ScaleTo(p2tc4, iTween.Hash("x", 0.001f, "y", 0.001f,"time", 1f));
			}
			else if(obj == dtc)
			{
				// Same immediate destroy as in the player 1 branch, followed by the usual wait and
				// RPCs.
				GameObject.DestroyImmediate(dtc);
			}
			cardcontrol.clickoff = true;
			// Same wait as the other branches, so every path takes one second before completion is
			// broadcast.
			yield return new WaitForSeconds(1f);

			//完了
			this.photonView.RPC("OnCompleteHandler", PhotonTargets.All);
			//タロットカードが増えた後のタロットカードを表示する
				this.photonView.RPC("display_tarotcard", PhotonTargets.All);
		}
	}

	/// <summary>
	/// Holds iTweenMoving for one second without any tween, which keeps both draw coroutines from
	/// starting during that time.
	/// </summary>
	public IEnumerator Wait_1time()
	{
		this.iTweenMoving = true;

        yield return new WaitForSeconds(1f);

        // Called directly rather than as an RPC, so it runs on this client only, unlike the draw
        // coroutines that send it to all.
        OnCompleteHandler();
	}

	//p1が効果を表示する
	[PunRPC]
	void Card_effect_display1(int i)
	{
		//カード効果表示
		card_effect.transform.localPosition = menuposi4;
		// The panel first goes to menuposi4 and moves to menuposi5 only when either tarot draw
		// panel sits at menuposi2; either one being there is enough.
		if(tarotdrowturn.transform.localPosition == menuposi2 ||
		tarotdrowturn_MAX.transform.localPosition == menuposi2)
		{
			card_effect.transform.localPosition = menuposi5;
		}
		// i indexes p1tc directly with no range check, so it must be a valid index of that array.
		// The value found there is compared against each card constant in turn. A value matching
		// none of them leaves the three texts as the previous call set them. p1tc is read whatever
		// the current turn is.
		if (p1tc[i] == SALARY)
		{
			// Each branch looks the three Text components up again by absolute path under the root
			// Card_effect object, reusing the TCeffect field for all three. If Card_effect, Image,
			// name, cost or text is renamed or moved, Find returns null and GetComponent throws.
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("サラリー");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			// The cost shown is the card's cost field formatted as a number; several cards below
			// show a fixed string instead.
			TCeffect.text = string.Format("{0}", salary_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			// Every branch writes name, then cost, then description, so after a matched card all
			// three fields belong to that card.
			TCeffect.text = string.Format("使用者は今までに献上したトランプ枚数×30Dを得る");
		}
		else if (p1tc[i] == EXCHANGE)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("エクスチェンジ");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", exchange_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("対象のトランプカードを1枚を捨て、その対象はトランプカードを1枚引く");
		}
		else if (p1tc[i] == SWAPHAND)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("スワップハンド");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", swaphand_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("自分と相手のトランプカードを1枚ずつ選択し交換する");
		}
		else if (p1tc[i] == SEVEN)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("セブン");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", seven_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			// The two literals joined by + form one sentence. string.Format with no arguments
			// returns it unchanged because it contains no braces.
			TCeffect.text = string.Format("使用者は｢7｣のカードを1枚引く.山札に残っていない" +
			"場合ランダムに1枚引く");
		}
		else if (p1tc[i] == IMPORT)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("インポート");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", import_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("使用者はトランプカードを2枚引く");
		}
		else if (p1tc[i] == REALIZATION)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("リアリゼーション");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", realization_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("対象のタロットカードを1枚選んで破壊し、その" +
			"対象は200Dを得る");
		}
		else if (p1tc[i] == RENEWAL)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("リニューアル");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", renewal_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("使用者はトランプカードを全て捨て、新たに3枚引く");
		}
		else if (p1tc[i] == REUSE)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("リユース");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", reuse_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("トランプの山札を初期化する");
		}
		else if (p1tc[i] == SWORD)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("ソード");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			// This cost is a literal string rather than a cost field, so it does not follow any
			// change to a cost variable.
			TCeffect.text = string.Format("0+♠1");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("使用者はスペードのカードを2枚引く.山札に残っ" +
			"ていない場合ランダムに2枚引く");
		}
		else if (p1tc[i] == CUP)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("カップ");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			// Same literal-cost form as SWORD, with the heart suit symbol in place of the spade.
			TCeffect.text = string.Format("0+♥1");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("使用者はハートのカードを2枚引く.山札に残っ" +
			"ていない場合ランダムに2枚引く");
		}
		else if (p1tc[i] == COIN)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("コイン");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("0+♦1");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("使用者はダイヤのカードを2枚引く.山札に残っ" +
			"ていない場合ランダムに2枚引く");
		}
		else if (p1tc[i] == WAND)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("ワンド");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("0+♣1");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("使用者はクラブのカードを2枚引く.山札に残っ" +
			"ていない場合ランダムに2枚引く");
		}
		else if (p1tc[i] == OVERSUPPLY)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("オーバーサプライ");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			// Back to a numeric cost field for this card.
			TCeffect.text = string.Format("{0}", oversupply_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("対象は2ターンの間ドローを2枚行うが、捨て" +
			"るときに150Dを失う");
		}
		else if (p1tc[i] == SELECTION)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("セレクション");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			// Literal cost combining a number with a suit symbol, so it must be edited here by
			// hand if the card's cost changes.
			TCeffect.text = string.Format("30+♠1");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("対象はスペード以外のカードを全て捨てる");
		}
		else if (p1tc[i] == DEDICATION)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("デディケーション");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("0+♥2");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("対象のハートのカードを全て捨て、その対象は" +
			"捨てた枚数×200Dを得る");
		}
		else if (p1tc[i] == RETURN1)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("リターン");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			// Another fixed cost string; the numeric part is not tied to any field.
			TCeffect.text = string.Format("10+♦2");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("対象はダイヤのカードを全て捨て、その対象は" +
			"捨てた枚数×80Dを失う");
		}
		else if (p1tc[i] == RETENTION)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("リテンション");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("10+♣2");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("対象のクラブ以外のカードを全て捨て、その" +
			"対象は捨てた枚数分カードを引く");
		}
		else if (p1tc[i] == ADVANCE)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("アドバンス");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", advance_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			// The season-long effect cards from here to SURGE all display a numeric cost field.
			TCeffect.text = string.Format("使用した季節の間｢1｣の献上量が14になる");
		}
		else if (p1tc[i] == SALE)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("セール");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", sale_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("使用した季節の間印符の購入額と売却額が3/4になる");
		}
		else if (p1tc[i] == SURGE)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("サージ");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", surge_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			// Same layout as SALE, showing surge_cost in the cost field.
			TCeffect.text = string.Format("使用した季節の間印符の購入額と売却額が1.3倍になる");
		}
		else if (p1tc[i] == SUSPENSION)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("サスペンション");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", suspension_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			// The opponent-restricting cards SUSPENSION and BAN both take their cost from fields.
			TCeffect.text = string.Format("相手は次の行動時印符の売買ができなくなる");
		}
		else if (p1tc[i] == BAN)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("バン");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", ban_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("相手は次の行動時献上ができなくなる");
		}
		else if (p1tc[i] == BALANCE)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("バランス");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", balance_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			// Same three-field layout as the branches above, with balance_cost as the cost.
			TCeffect.text = string.Format("相手の所持印符が最も多いスートの符価を10%下げる");
		}
		else if (p1tc[i] == MERCY)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("マーシー");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", mercy_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("相手の最も所持印符の少ないスートの符価を10%上げる");
		}
		else if (p1tc[i] == CALM)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("カーム");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("{0}", calm_cost);
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			// Same layout, with calm_cost as the cost.
			TCeffect.text = string.Format("予報されている天災を取り消す");
		}
		else if (p1tc[i] == PLUNDER)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("プランダー");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			// Returns to the literal number-plus-suit cost form used by the card's fixed-cost
			// siblings.
			TCeffect.text = string.Format("20+♠1");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("相手の現金の25%を奪う");
		}
		else if (p1tc[i] == DOUBLE)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("ダブル");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("30+♥2");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			TCeffect.text = string.Format("使用した季節の間使用者の献上量が2倍になる");
		}
		else if (p1tc[i] == SEIZURE)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("シージャー");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("20+♦2");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			// Same literal-cost form, with SEIZURE's own number and suit symbol.
			TCeffect.text = string.Format("相手の最も多く持っている印符の30%を奪う");
		}
		else if (p1tc[i] == HARVEST)
		{
			TCeffect = GameObject.Find("/Card_effect/Image/name")
			.GetComponent<Text>();
			TCeffect.text = string.Format("ハーベスト");
			TCeffect = GameObject.Find("/Card_effect/Image/cost")
			.GetComponent<Text>();
			TCeffect.text = string.Format("10+♣2");
			TCeffect = GameObject.Find("/Card_effect/Image/text")
			.GetComponent<Text>();
			// HARVEST is the last case checked. Any other p1tc[i] value falls through with the
			// panel moved but its text unchanged.
			TCeffect.text = string.Format("使用者はレベル3以上のスートの所持印符数×40Dを得る");
		}
	}
}
