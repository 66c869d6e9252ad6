/*
 * Highlights the current player's hand for trump selection, animates a drawn card into that
 * player's hand, and switches the game's dialog buttons on or off around the help panel and turn
 * changes. Each hand is tracked twice: the int arrays p1c and p2c, where -1 marks an empty slot,
 * and the GameObjects p1c1 to p2c5 with their home positions. The two draw coroutines share a lock
 * on tarotcardcontrol, iTweenMoving, which they set before any tween starts and which is never
 * cleared in this file. Each coroutine then waits one second to match the one-second tween before
 * it sends the OnCompleteHandler RPC to all clients, and a display or display2 RPC after a draw.
 * An exchange runs only while tarotcardcontrol.exchangemode is 1 and moves it to 2 when done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public partial class CardControl : Photon.MonoBehaviour {

    /// <summary>
    /// Tints the current player's cards with trump_select, choosing how many from the highest
    /// filled slot in p1c or p2c. If slot 4 holds a card all five are tinted; otherwise the first
    /// slot from 3 downward that is not -1 sets the count. Example: p1c = {7, 2, 9, -1, -1} fails
    /// the slot 4 and slot 3 tests, passes slot 2, and tints p1c1 to p1c3. Only renderer colours
    /// change; no hand data is touched, and nothing happens when TURN matches neither player.
    /// </summary>
    public void trumpselect()
    {
        //切り札選択
        if(TURN == PLAYER1)
        {
            // Slot 4 is the last slot, so a card there means a full five-card hand.
            if(p1c[4] != -1)
            {
                p1c1.GetComponent<Renderer>().material.color = trump_select;
                p1c2.GetComponent<Renderer>().material.color = trump_select;
                p1c3.GetComponent<Renderer>().material.color = trump_select;
                p1c4.GetComponent<Renderer>().material.color = trump_select;
                p1c5.GetComponent<Renderer>().material.color = trump_select;
            }else if(p1c[3] != -1)
            {
                // Reached when slot 4 is -1 and slot 3 holds a card, so only the first four cards
                // are tinted. Smaller hands fall through to the branches below.
                p1c1.GetComponent<Renderer>().material.color = trump_select;
                p1c2.GetComponent<Renderer>().material.color = trump_select;
                p1c3.GetComponent<Renderer>().material.color = trump_select;
                p1c4.GetComponent<Renderer>().material.color = trump_select;
            }else if(p1c[2] != -1)
            {
                p1c1.GetComponent<Renderer>().material.color = trump_select;
                p1c2.GetComponent<Renderer>().material.color = trump_select;
                p1c3.GetComponent<Renderer>().material.color = trump_select;
            }else if(p1c[1] != -1)
            {
                p1c1.GetComponent<Renderer>().material.color = trump_select;
                p1c2.GetComponent<Renderer>().material.color = trump_select;
            }else if(p1c[1] == -1)
            {
                // Every earlier test has failed by this point, so slot 1 is -1 and the first card
                // object is tinted whatever p1c[0] holds.
                p1c1.GetComponent<Renderer>().material.color = trump_select;
            }
        }
        else if(TURN == PLAYER2)
        {
            // Same rule for player 2: five cards when p2c[4] holds a card, fewer as the hand shrinks.
            if(p2c[4] != -1)
            {
                p2c1.GetComponent<Renderer>().material.color = trump_select;
                p2c2.GetComponent<Renderer>().material.color = trump_select;
                p2c3.GetComponent<Renderer>().material.color = trump_select;
                p2c4.GetComponent<Renderer>().material.color = trump_select;
                p2c5.GetComponent<Renderer>().material.color = trump_select;
            }
            else if(p2c[3] != -1)
            {
                p2c1.GetComponent<Renderer>().material.color = trump_select;
                p2c2.GetComponent<Renderer>().material.color = trump_select;
                p2c3.GetComponent<Renderer>().material.color = trump_select;
                p2c4.GetComponent<Renderer>().material.color = trump_select;
            }
            else if(p2c[2] != -1)
            {
                p2c1.GetComponent<Renderer>().material.color = trump_select;
                p2c2.GetComponent<Renderer>().material.color = trump_select;
                p2c3.GetComponent<Renderer>().material.color = trump_select;
            }
            else if(p2c[1] != -1)
            {
                p2c1.GetComponent<Renderer>().material.color = trump_select;
                p2c2.GetComponent<Renderer>().material.color = trump_select;
            }
            else if(p2c[1] == -1)
            {
                // As for player 1, p2c1 is tinted once slot 1 is empty, without checking p2c[0].
                p2c1.GetComponent<Renderer>().material.color = trump_select;
            }
        }

            
        
    }

    /// <summary>
    /// Resets both naturalphenomenon counters to 0 in a single call, so neither one is left holding
    /// a value from before the reset.
    /// </summary>
    public void calm_do()
    {
        naturalphenomenon.npcheck = 0;
        naturalphenomenon.npturncount = 0;
    }
    
    
    

    /// <summary>
    /// Coroutine that slides the drawn card dc into the current player's first free hand slot, then
    /// tells every client to finish the move and redraw. It only starts a move when no other tween
    /// holds the lock; otherwise, or when TURN matches neither player, it ends without doing
    /// anything.
    /// </summary>
    public IEnumerator movetodrow()
    {
        // The lock check goes before the turn check's body, so a second call made while a card is
        // still moving plays no sound and starts no tween.
        if(TURN == PLAYER1 && !tarotcardcontrol.iTweenMoving)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so the draw sound plays until an
            // "SE" value other than 0 is saved.
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("drow", -1);
            }
            // The lock is set before the tween starts, which blocks both draw coroutines for the
            // whole one-second move.
            tarotcardcontrol.iTweenMoving = true;
            // The search for a free slot starts at index 1, not 0. Example: p1c = {4, 8, -1, -1,
            // -1} skips slot 1 because it holds 8, finds slot 2 empty, and sends dc to p1c3posi.
            if(p1c[1] == -1)
            {
                // Only local x and y are tweened, so dc keeps its current z; the one-second
                // duration is what the wait below relies on.
                iTween.MoveTo(dc,iTween.Hash("x",p1c1posi.x,"y",p1c1posi.y,"islocal",true,"time",1f));
            }else if(p1c[2] == -1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c2posi.x,"y",p1c2posi.y,"islocal",true,"time",1f));
            }else if(p1c[3] == -1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c3posi.x,"y",p1c3posi.y,"islocal",true,"time",1f));
            }else if(p1c[4] == -1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c4posi.x,"y",p1c4posi.y,"islocal",true,"time",1f));
            }else
            {
                
                // Reached when slots 1 to 4 are all filled; p1c[4] is not checked, so dc goes to
                // the fifth position either way.
                iTween.MoveTo(dc,iTween.Hash("x",p1c5posi.x,"y",p1c5posi.y,"islocal",true,"time",1f));
            }
            // clickoff is set before the wait and is not cleared anywhere in this file.
            clickoff = true;
            // The one-second wait matches the tween "time" of 1f, so the RPCs below fire only
            // after the card has landed.
            yield return new WaitForSeconds(1f);
            // OnCompleteHandler goes to all clients before display, so each client finishes the
            // move before it redraws player 1's side.
            tarotcardcontrol.photonView.RPC("OnCompleteHandler",PhotonTargets.All);
            photonView.RPC("display",PhotonTargets.All);

        }else if(TURN == PLAYER2 && !tarotcardcontrol.iTweenMoving)
        {
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("drow", -1);
            }
            tarotcardcontrol.iTweenMoving = true;
            // Player 2 follows the same slot search against p2c and ends with display2 instead of
            // display.
            if(p2c[1] == -1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c1posi.x,"y",p2c1posi.y,"islocal",true,"time",1f));
            }
            else if(p2c[2] == -1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c2posi.x,"y",p2c2posi.y,"islocal",true,"time",1f));
            }
            else if(p2c[3] == -1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c3posi.x,"y",p2c3posi.y,"islocal",true,"time",1f));
            }
            else if(p2c[4] == -1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c4posi.x,"y",p2c4posi.y,"islocal",true,"time",1f));
            }else
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c5posi.x,"y",p2c5posi.y,"islocal",true,"time",1f));
            }
            clickoff = true;
            yield return new WaitForSeconds(1f);
            tarotcardcontrol.photonView.RPC("OnCompleteHandler",PhotonTargets.All);
            photonView.RPC("display2",PhotonTargets.All);
        }
    }

    /// <summary>
    /// Coroutine used when a card must replace one in a hand. In exchange mode, dc and the clicked
    /// card obj trade places and the slot field is repointed to dc. Otherwise obj is sent to
    /// drowturnposi and dc takes its slot, or dc itself is discarded when obj is dc.
    /// </summary>
    public IEnumerator movetodrowMAX(GameObject obj)
    {
        // Exchange mode is tested before TURN and accepts slots from both hands, so while
        // exchangemode is 1 the draw branches below are never reached.
        if(tarotcardcontrol.exchangemode == 1 && !tarotcardcontrol.iTweenMoving)
        {
            //交換
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("drow", -1);
            }
            // The lock is taken even when obj matches no slot; in that case nothing moves, but the
            // wait, the RPC and the mode change still happen.
            tarotcardcontrol.iTweenMoving = true;
            if(obj == p1c1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c1posi.x,"y",p1c1posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p1c1,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
                // Both tweens are already attached to their GameObjects, so repointing p1c1 to the
                // incoming card and clearing dc does not stop either move. After this line only
                // the slot field refers to the new card.
                p1c1 = dc;
                dc = null;

            }
            else if(obj == p1c2)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c2posi.x,"y",p1c2posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p1c2,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
                p1c2 = dc;
                dc = null;
            }
            else if(obj == p1c3)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c3posi.x,"y",p1c3posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p1c3,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
                p1c3 = dc;
                dc = null;
            }
            else if(obj == p1c4)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c4posi.x,"y",p1c4posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p1c4,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
                p1c4 = dc;
                dc = null;
            }
            else if(obj == p1c5)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c5posi.x,"y",p1c5posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p1c5,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
                p1c5 = dc;
                dc = null;
            }else if(obj == p2c1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c1posi.x,"y",p2c1posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p2c1,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
                p2c1 = dc;
                dc = null;
            }else if(obj == p2c2)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c2posi.x,"y",p2c2posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p2c2,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
                p2c2 = dc;
                dc = null;
            }else if(obj == p2c3)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c3posi.x,"y",p2c3posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p2c3,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
                p2c3 = dc;
                dc = null;
            }else if(obj == p2c4)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c4posi.x,"y",p2c4posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p2c4,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
                p2c4 = dc;
                dc = null;
            }else if(obj == p2c5)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c5posi.x,"y",p2c5posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p2c5,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
                p2c5 = dc;
                dc = null;
            }
            // clickoff is raised here in the same way as in the draw branches.
            clickoff = true;
            yield return new WaitForSeconds(1f);
            tarotcardcontrol.photonView.RPC("OnCompleteHandler",PhotonTargets.All);
            // Set after the RPC, so later calls take the draw branches until exchangemode is set
            // back to 1.
            tarotcardcontrol.exchangemode = 2;
        }
        else if(TURN == PLAYER1 && !tarotcardcontrol.iTweenMoving)
        {
            //ドロー
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("drow", -1);
            }
            tarotcardcontrol.iTweenMoving = true;
            // obj is compared by reference with each slot field in turn, so only a card that is
            // currently one of player 1's five slots matches.
            if(obj == p1c1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c1posi.x,"y",p1c1posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p1c1,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }
            else if(obj == p1c2)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c2posi.x,"y",p1c2posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p1c2,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }
            else if(obj == p1c3)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c3posi.x,"y",p1c3posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p1c3,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }
            else if(obj == p1c4)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c4posi.x,"y",p1c4posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p1c4,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }
            else if(obj == p1c5)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p1c5posi.x,"y",p1c5posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p1c5,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }else if(obj == dc)
            {
                iTween.MoveTo(dc,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }
            // Reached whether or not obj matched a branch, so an unmatched click still holds the
            // lock and sends both RPCs.
            clickoff = true;
            yield return new WaitForSeconds(1f);
            tarotcardcontrol.photonView.RPC("OnCompleteHandler",PhotonTargets.All);
            photonView.RPC("display",PhotonTargets.All);

        }else if(TURN == PLAYER2 && !tarotcardcontrol.iTweenMoving)
        {
            // Player 2's draw mirrors player 1's, comparing obj with p2c1 to p2c5 and dc.
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("drow", -1);
            }
            // The same shared lock as player 1, so only one draw or exchange animation runs at a
            // time across both players.
            tarotcardcontrol.iTweenMoving = true;
            if(obj == p2c1)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c1posi.x,"y",p2c1posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p2c1,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }
            else if(obj == p2c2)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c2posi.x,"y",p2c2posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p2c2,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }
            else if(obj == p2c3)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c3posi.x,"y",p2c3posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p2c3,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }
            else if(obj == p2c4)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c4posi.x,"y",p2c4posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p2c4,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }
            else if(obj == p2c5)
            {
                iTween.MoveTo(dc,iTween.Hash("x",p2c5posi.x,"y",p2c5posi.y,"islocal",true,"time",1f));
                iTween.MoveTo(p2c5,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }else if(obj == dc)
            {
                iTween.MoveTo(dc,iTween.Hash("x",drowturnposi.x,"y",drowturnposi.y,"islocal",true,"time",1f));
            }
            clickoff = true;
            yield return new WaitForSeconds(1f);
            tarotcardcontrol.photonView.RPC("OnCompleteHandler",PhotonTargets.All);
            // display2 rather than display, matching the player 2 branch of movetodrow.
            photonView.RPC("display2",PhotonTargets.All);
        }
    }

    /// <summary>
    /// Moves the /Infometion object to menuposi3. GameObject.Find only finds active objects, so if
    /// it is inactive the call returns null and reading transform throws.
    /// </summary>
    private void infoclick()
    {
        GameObject.Find("/Infometion").transform.localPosition = menuposi3;
    }

    /// <summary>
    /// Opens the help panel by enabling its Canvas and Camera, then switches off the dialog buttons
    /// so no choice can be made while help is shown.
    /// </summary>
    private void helpclick()
    {
        //helpmenuを開く
        GameObject.Find("Help_menu").GetComponent<Canvas>().enabled = true;
        // Each lookup runs GameObject.Find again. A missing or inactive object returns null, and
        // the GetComponent call on it throws, which stops the rest of the method.
        GameObject.Find("Help_menu").GetComponent<Camera>().enabled = true;
        //選択系ボタンを押させない
        GameObject.Find("/Toshicheck/Image/yes").GetComponent<Button>().enabled = false;
        GameObject.Find("/Toshicheck/Image/no").GetComponent<Button>().enabled = false;
        GameObject.Find("/Turnselect/yes").GetComponent<Button>().enabled = false;
        GameObject.Find("/Turnselect/no").GetComponent<Button>().enabled = false;
        GameObject.Find("/Tradingcheck/Image/yes").GetComponent<Button>().enabled = false;
        GameObject.Find("/Tradingcheck/Image/no").GetComponent<Button>().enabled = false;
        GameObject.Find("/Buying/Image/yes").GetComponent<Button>().enabled = false;
        GameObject.Find("/Buying/Image/no").GetComponent<Button>().enabled = false;
        GameObject.Find("/Buying/Image/decide").GetComponent<Button>().enabled = false;
        GameObject.Find("/Buying/Image/cancel").GetComponent<Button>().enabled = false;
        GameObject.Find("/Saling/Image/yes").GetComponent<Button>().enabled = false;
        GameObject.Find("/Saling/Image/no").GetComponent<Button>().enabled = false;
        GameObject.Find("/Saling/Image/decide").GetComponent<Button>().enabled = false;
        GameObject.Find("/Saling/Image/cancel").GetComponent<Button>().enabled = false;
        GameObject.Find("/Investing/Image/yes").GetComponent<Button>().enabled = false;
        GameObject.Find("/Investing/Image/no").GetComponent<Button>().enabled = false;
        // Only the yes button of /Tarotcarduse is disabled; that dialog has no no button in either
        // list.
        GameObject.Find("/Tarotcarduse/Image/yes").GetComponent<Button>().enabled = false;
        //infomenuボタンを押させない
        GameObject.Find("/Central_menu/Info").GetComponent<Button>().enabled = false;
        // The Help button is disabled only when BATTLEMODE is 2 to 6. Example: with BATTLEMODE 1
        // or 7 it stays as it was.
        if(BattleSelect.BATTLEMODE>1&&BattleSelect.BATTLEMODE<7){
        GameObject.Find("/Central_menu/Help").GetComponent<Button>().enabled = false;
	}
        // The BuyandSell buttons are disabled here but buttonoff does not enable them again.
        GameObject.Find("/BuyandSell/Image/yes").GetComponent<Button>().enabled = false;
        GameObject.Find("/BuyandSell/Image/no").GetComponent<Button>().enabled = false;
        GameObject.Find("/Target_select/Image/yes").GetComponent<Button>().enabled = false;
        GameObject.Find("/Target_select/Image/no").GetComponent<Button>().enabled = false;
        
        
    }

    /// <summary>
    /// Despite its name, this enables the dialog, Info and Target_select buttons on player 1's turn
    /// and disables them on player 2's turn. When TURN matches neither player, no button changes.
    /// </summary>
    private void buttonoff()
    {
        // Player 1's turn gives back every button that helpclick disabled, except the BuyandSell
        // pair.
        if(TURN == PLAYER1)
        {
            GameObject.Find("/Toshicheck/Image/yes").GetComponent<Button>().enabled = true;
            GameObject.Find("/Toshicheck/Image/no").GetComponent<Button>().enabled = true;
            GameObject.Find("/Turnselect/yes").GetComponent<Button>().enabled = true;
            GameObject.Find("/Turnselect/no").GetComponent<Button>().enabled = true;
            GameObject.Find("/Tradingcheck/Image/yes").GetComponent<Button>().enabled = true;
            GameObject.Find("/Tradingcheck/Image/no").GetComponent<Button>().enabled = true;
            GameObject.Find("/Buying/Image/yes").GetComponent<Button>().enabled = true;
            GameObject.Find("/Buying/Image/no").GetComponent<Button>().enabled = true;
            GameObject.Find("/Buying/Image/decide").GetComponent<Button>().enabled = true;
            GameObject.Find("/Buying/Image/cancel").GetComponent<Button>().enabled = true;
            GameObject.Find("/Saling/Image/yes").GetComponent<Button>().enabled = true;
            GameObject.Find("/Saling/Image/no").GetComponent<Button>().enabled = true;
            GameObject.Find("/Saling/Image/decide").GetComponent<Button>().enabled = true;
            GameObject.Find("/Saling/Image/cancel").GetComponent<Button>().enabled = true;
            GameObject.Find("/Investing/Image/yes").GetComponent<Button>().enabled = true;
            GameObject.Find("/Investing/Image/no").GetComponent<Button>().enabled = true;
            GameObject.Find("/Tarotcarduse/Image/yes").GetComponent<Button>().enabled = true;
            GameObject.Find("/Central_menu/Info").GetComponent<Button>().enabled = true;
            // The same BATTLEMODE 2 to 6 range as in helpclick, so the Help button is switched
            // only in the modes where helpclick disabled it.
            if(BattleSelect.BATTLEMODE>1&&BattleSelect.BATTLEMODE<7){
            GameObject.Find("/Central_menu/Help").GetComponent<Button>().enabled = true;
            }
            GameObject.Find("/Target_select/Image/yes").GetComponent<Button>().enabled = true;
            GameObject.Find("/Target_select/Image/no").GetComponent<Button>().enabled = true;
            
        }else if(TURN == PLAYER2)
        {
            // On player 2's turn the same set is disabled, which matches helpclick apart from the
            // BuyandSell buttons.
            GameObject.Find("/Toshicheck/Image/yes").GetComponent<Button>().enabled = false;
            GameObject.Find("/Toshicheck/Image/no").GetComponent<Button>().enabled = false;
            GameObject.Find("/Turnselect/yes").GetComponent<Button>().enabled = false;
            GameObject.Find("/Turnselect/no").GetComponent<Button>().enabled = false;
            GameObject.Find("/Tradingcheck/Image/yes").GetComponent<Button>().enabled = false;
            GameObject.Find("/Tradingcheck/Image/no").GetComponent<Button>().enabled = false;
            GameObject.Find("/Buying/Image/yes").GetComponent<Button>().enabled = false;
            GameObject.Find("/Buying/Image/no").GetComponent<Button>().enabled = false;
            GameObject.Find("/Buying/Image/decide").GetComponent<Button>().enabled = false;
            GameObject.Find("/Buying/Image/cancel").GetComponent<Button>().enabled = false;
            GameObject.Find("/Saling/Image/yes").GetComponent<Button>().enabled = false;
            GameObject.Find("/Saling/Image/no").GetComponent<Button>().enabled = false;
            GameObject.Find("/Saling/Image/decide").GetComponent<Button>().enabled = false;
            GameObject.Find("/Saling/Image/cancel").GetComponent<Button>().enabled = false;
            GameObject.Find("/Investing/Image/yes").GetComponent<Button>().enabled = false;
            GameObject.Find("/Investing/Image/no").GetComponent<Button>().enabled = false;
            GameObject.Find("/Tarotcarduse/Image/yes").GetComponent<Button>().enabled = false;
            //infomenuボタンを押させない
            GameObject.Find("/Central_menu/Info").GetComponent<Button>().enabled = false;
            if(BattleSelect.BATTLEMODE>1&&BattleSelect.BATTLEMODE<7){
            GameObject.Find("/Central_menu/Help").GetComponent<Button>().enabled = false;
            }
            GameObject.Find("/Target_select/Image/yes").GetComponent<Button>().enabled = false;
            GameObject.Find("/Target_select/Image/no").GetComponent<Button>().enabled = false;
        }
    }

    

   


}
