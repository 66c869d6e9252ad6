/*
 * Swaps one card between the two players' hands over the network and keeps each client's hand
 * records in step. swap_do turns the clicked card object into a slot code from 1 to 10. It picks
 * the opposing hand by whose turn it is and sends that code through a Photon RPC to all clients,
 * the sender included. Each client then runs sdRPC, which takes the coded slot as swapcard2 and
 * finds which slot on the other side holds its own swapcard1. sdRPC starts the movetoswap
 * coroutine and moves the card object, value and suit entries between the two slots. Only the code
 * travels over the network, so swapcard1 and the swapdummy fields must already be set the same way
 * on every client before the RPC arrives.
 */
using UnityEngine;

public partial class CardControl : Photon.MonoBehaviour {

    /// <summary>
    /// Applies one swap on this client. An i from 1 to 5 names player-1 slot i, and an i from 6 to
    /// 10 names player-2 slot i minus 5. The other card is whichever slot on the opposite side
    /// holds swapcard1. Any other i, or a swapcard1 found on none of the opposite slots, changes
    /// nothing but the sound.
    /// </summary>
    [PunRPC]
    void sdRPC(int i)
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the sound plays when the SE setting
        // is 0 or was never saved. It plays even when no branch below matches.
        if (PlayerPrefs.GetInt("SE") == 0) Sound.PlaySe("drow", -1);
        // Cases 1 to 5 and cases 6 to 10 mirror each other. In the first group i fixes the
        // player-1 slot and the player-2 slot is searched; in the second the roles are reversed.
        // The array index is i minus 1 for player 1 and i minus 6 for player 2.
        switch (i)
        {

            case 1:
                // swapcard2 becomes the player-1 object in slot 1. swapcard1 is not set here and
                // must already point to one of the player-2 card objects for any branch to run.
                swapcard2 = p1c1;
                //swap 基本実装
                if (swapcard1 == p2c1)
                {
                    // The coroutine gets the two objects now, before the fields below are
                    // reassigned, so it works on the pair as it stood. Unity runs it up to its
                    // first yield before the next line executes.
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    // Player-2 index 0 takes the card, value and suit that sat in player-1 index
                    // 0, so the data follows the object that crosses over. The old player-2
                    // entries are overwritten without being read here.
                    p2c[0] = p1c[0];
                    p2cn[0] = p1cn[0];  //カード数値
                    p2cs[0] = p1cs[0];  //カードのスートが入る
                    // Player-1 index 0 is refilled from the three swapdummy fields, which this
                    // method never sets. They must already hold the card, value and suit that
                    // belong to swapcard1, or that data is lost.
                    p1c[0] = swapdummy;
                    p1cn[0] = swapdummyn;  //カード数値
                    p1cs[0] = swapdummys;  //カードのスートが入る
                    // The named fields trade objects: p1c1 now refers to the object that came from
                    // player 2, and p2c1 to the one that left player 1. Field names therefore
                    // track table positions, not particular objects.
                    p1c1 = swapcard1;
                    p2c1 = swapcard2;
                }
                // These are separate ifs, not else-ifs, and they run after p2c1 has already been
                // reassigned. As long as the five player-2 objects are distinct, swapcard1 matches
                // at most one of them, so at most one branch fires.
                if (swapcard1 == p2c2)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    // Same move as the first branch, but the player-2 target is index 1 to match
                    // p2c2. Throughout this method each array index is one less than the field's
                    // number.
                    p2c[1] = p1c[0];
                    p2cn[1] = p1cn[0];  //カード数値
                    p2cs[1] = p1cs[0];  //カードのスートが入る
                    p1c[0] = swapdummy;
                    p1cn[0] = swapdummyn;  //カード数値
                    p1cs[0] = swapdummys;  //カードのスートが入る
                    p1c1 = swapcard1;
                    p2c2 = swapcard2;
                }
                if (swapcard1 == p2c3)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[2] = p1c[0];
                    p2cn[2] = p1cn[0];  //カード数値
                    p2cs[2] = p1cs[0];  //カードのスートが入る
                    p1c[0] = swapdummy;
                    p1cn[0] = swapdummyn;  //カード数値
                    p1cs[0] = swapdummys;  //カードのスートが入る
                    p1c1 = swapcard1;
                    p2c3 = swapcard2;
                }
                if (swapcard1 == p2c4)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[3] = p1c[0];
                    p2cn[3] = p1cn[0];  //カード数値
                    p2cs[3] = p1cs[0];  //カードのスートが入る
                    p1c[0] = swapdummy;
                    p1cn[0] = swapdummyn;  //カード数値
                    p1cs[0] = swapdummys;  //カードのスートが入る
                    p1c1 = swapcard1;
                    p2c4 = swapcard2;
                }
                if (swapcard1 == p2c5)
                {
                    // A match on p2c5 writes array index 4, the last player-2 entry.
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[4] = p1c[0];
                    p2cn[4] = p1cn[0];  //カード数値
                    p2cs[4] = p1cs[0];  //カードのスートが入る
                    p1c[0] = swapdummy;
                    p1cn[0] = swapdummyn;  //カード数値
                    p1cs[0] = swapdummys;  //カードのスートが入る
                    p1c1 = swapcard1;
                    p2c5 = swapcard2;
                }
                // Reached whether or not a branch ran. If swapcard1 was none of the five player-2
                // objects, the arrays and fields stay as they were.
                break;

            case 2:
                // Player-1 slot 2, array index 1. Every branch in this case reads and clears
                // p1c[1], p1cn[1] and p1cs[1].
                swapcard2 = p1c2;
                //swap 基本実装
                if (swapcard1 == p2c1)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[0] = p1c[1];
                    p2cn[0] = p1cn[1];  //カード数値
                    p2cs[0] = p1cs[1];  //カードのスートが入る
                    p1c[1] = swapdummy;
                    p1cn[1] = swapdummyn;  //カード数値
                    p1cs[1] = swapdummys;  //カードのスートが入る
                    p1c2 = swapcard1;
                    p2c1 = swapcard2;
                }
                if (swapcard1 == p2c2)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[1] = p1c[1];
                    p2cn[1] = p1cn[1];  //カード数値
                    p2cs[1] = p1cs[1];  //カードのスートが入る
                    p1c[1] = swapdummy;
                    p1cn[1] = swapdummyn;  //カード数値
                    p1cs[1] = swapdummys;  //カードのスートが入る
                    p1c2 = swapcard1;
                    p2c2 = swapcard2;
                }
                if (swapcard1 == p2c3)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[2] = p1c[1];
                    p2cn[2] = p1cn[1];  //カード数値
                    p2cs[2] = p1cs[1];  //カードのスートが入る
                    p1c[1] = swapdummy;
                    p1cn[1] = swapdummyn;  //カード数値
                    p1cs[1] = swapdummys;  //カードのスートが入る
                    p1c2 = swapcard1;
                    p2c3 = swapcard2;
                }
                if (swapcard1 == p2c4)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[3] = p1c[1];
                    p2cn[3] = p1cn[1];  //カード数値
                    p2cs[3] = p1cs[1];  //カードのスートが入る
                    p1c[1] = swapdummy;
                    p1cn[1] = swapdummyn;  //カード数値
                    p1cs[1] = swapdummys;  //カードのスートが入る
                    p1c2 = swapcard1;
                    p2c4 = swapcard2;
                }
                if (swapcard1 == p2c5)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[4] = p1c[1];
                    p2cn[4] = p1cn[1];  //カード数値
                    p2cs[4] = p1cs[1];  //カードのスートが入る
                    p1c[1] = swapdummy;
                    p1cn[1] = swapdummyn;  //カード数値
                    p1cs[1] = swapdummys;  //カードのスートが入る
                    p1c2 = swapcard1;
                    p2c5 = swapcard2;
                }
                break;

            case 3:
                // Example: i is 3 and swapcard1 is p2c5, so only the last branch runs. p2c[4],
                // p2cn[4] and p2cs[4] receive the entries from index 2, and index 2 is refilled
                // from swapdummy. Then p1c3 becomes the former p2c5 object and p2c5 the former
                // p1c3 object.
                swapcard2 = p1c3;
                //swap 基本実装
                if (swapcard1 == p2c1)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[0] = p1c[2];
                    p2cn[0] = p1cn[2];  //カード数値
                    p2cs[0] = p1cs[2];  //カードのスートが入る
                    p1c[2] = swapdummy;
                    p1cn[2] = swapdummyn;  //カード数値
                    p1cs[2] = swapdummys;  //カードのスートが入る
                    p1c3 = swapcard1;
                    p2c1 = swapcard2;
                }
                if (swapcard1 == p2c2)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[1] = p1c[2];
                    p2cn[1] = p1cn[2];  //カード数値
                    p2cs[1] = p1cs[2];  //カードのスートが入る
                    p1c[2] = swapdummy;
                    p1cn[2] = swapdummyn;  //カード数値
                    p1cs[2] = swapdummys;  //カードのスートが入る
                    p1c3 = swapcard1;
                    p2c2 = swapcard2;
                }
                if (swapcard1 == p2c3)
                {
                    // Both sides use index 2 here. The copy still goes one way only, from player 1
                    // to player 2, with swapdummy supplying the player-1 side.
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[2] = p1c[2];
                    p2cn[2] = p1cn[2];  //カード数値
                    p2cs[2] = p1cs[2];  //カードのスートが入る
                    p1c[2] = swapdummy;
                    p1cn[2] = swapdummyn;  //カード数値
                    p1cs[2] = swapdummys;  //カードのスートが入る
                    p1c3 = swapcard1;
                    p2c3 = swapcard2;
                }
                if (swapcard1 == p2c4)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[3] = p1c[2];
                    p2cn[3] = p1cn[2];  //カード数値
                    p2cs[3] = p1cs[2];  //カードのスートが入る
                    p1c[2] = swapdummy;
                    p1cn[2] = swapdummyn;  //カード数値
                    p1cs[2] = swapdummys;  //カードのスートが入る
                    p1c3 = swapcard1;
                    p2c4 = swapcard2;
                } 
                if (swapcard1 == p2c5)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[4] = p1c[2];
                    p2cn[4] = p1cn[2];  //カード数値
                    p2cs[4] = p1cs[2];  //カードのスートが入る
                    p1c[2] = swapdummy;
                    p1cn[2] = swapdummyn;  //カード数値
                    p1cs[2] = swapdummys;  //カードのスートが入る
                    p1c3 = swapcard1;
                    p2c5 = swapcard2;
                }

                break;

            case 4:
                // Player-1 slot 4, array index 3.
                swapcard2 = p1c4;
                //swap 基本実装
                if (swapcard1 == p2c1)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[0] = p1c[3];
                    p2cn[0] = p1cn[3];  //カード数値
                    p2cs[0] = p1cs[3];  //カードのスートが入る
                    p1c[3] = swapdummy;
                    p1cn[3] = swapdummyn;  //カード数値
                    p1cs[3] = swapdummys;  //カードのスートが入る
                    p1c4 = swapcard1;
                    p2c1 = swapcard2;
                }
                if (swapcard1 == p2c2)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[1] = p1c[3];
                    p2cn[1] = p1cn[3];  //カード数値
                    p2cs[1] = p1cs[3];  //カードのスートが入る
                    p1c[3] = swapdummy;
                    p1cn[3] = swapdummyn;  //カード数値
                    p1cs[3] = swapdummys;  //カードのスートが入る
                    p1c4 = swapcard1;
                    p2c2 = swapcard2;
                }
                if (swapcard1 == p2c3)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[2] = p1c[3];
                    p2cn[2] = p1cn[3];  //カード数値
                    p2cs[2] = p1cs[3];  //カードのスートが入る
                    p1c[3] = swapdummy;
                    p1cn[3] = swapdummyn;  //カード数値
                    p1cs[3] = swapdummys;  //カードのスートが入る
                    p1c4 = swapcard1;
                    p2c3 = swapcard2;
                }
                if (swapcard1 == p2c4)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[3] = p1c[3];
                    p2cn[3] = p1cn[3];  //カード数値
                    p2cs[3] = p1cs[3];  //カードのスートが入る
                    p1c[3] = swapdummy;
                    p1cn[3] = swapdummyn;  //カード数値
                    p1cs[3] = swapdummys;  //カードのスートが入る
                    p1c4 = swapcard1;
                    p2c4 = swapcard2;
                }
                if (swapcard1 == p2c5)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[4] = p1c[3];
                    p2cn[4] = p1cn[3];  //カード数値
                    p2cs[4] = p1cs[3];  //カードのスートが入る
                    p1c[3] = swapdummy;
                    p1cn[3] = swapdummyn;  //カード数値
                    p1cs[3] = swapdummys;  //カードのスートが入る
                    p1c4 = swapcard1;
                    p2c5 = swapcard2;
                } 


                break;

            case 5:
                // Last player-1 slot, array index 4. That is the highest index any branch touches,
                // so the arrays must hold at least five entries.
                swapcard2 = p1c5;
                //swap 基本実装
                if (swapcard1 == p2c1)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[0] = p1c[4];
                    p2cn[0] = p1cn[4];  //カード数値
                    p2cs[0] = p1cs[4];  //カードのスートが入る
                    p1c[4] = swapdummy;
                    p1cn[4] = swapdummyn;  //カード数値
                    p1cs[4] = swapdummys;  //カードのスートが入る
                    p1c5 = swapcard1;
                    p2c1 = swapcard2;
                } 
                if (swapcard1 == p2c2)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[1] = p1c[4];
                    p2cn[1] = p1cn[4];  //カード数値
                    p2cs[1] = p1cs[4];  //カードのスートが入る
                    p1c[4] = swapdummy;
                    p1cn[4] = swapdummyn;  //カード数値
                    p1cs[4] = swapdummys;  //カードのスートが入る
                    p1c5 = swapcard1;
                    p2c2 = swapcard2;
                }
                if (swapcard1 == p2c3)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[2] = p1c[4];
                    p2cn[2] = p1cn[4];  //カード数値
                    p2cs[2] = p1cs[4];  //カードのスートが入る
                    p1c[4] = swapdummy;
                    p1cn[4] = swapdummyn;  //カード数値
                    p1cs[4] = swapdummys;  //カードのスートが入る
                    p1c5 = swapcard1;
                    p2c3 = swapcard2;
                }
                if (swapcard1 == p2c4)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[3] = p1c[4];
                    p2cn[3] = p1cn[4];  //カード数値
                    p2cs[3] = p1cs[4];  //カードのスートが入る
                    p1c[4] = swapdummy;
                    p1cn[4] = swapdummyn;  //カード数値
                    p1cs[4] = swapdummys;  //カードのスートが入る
                    p1c5 = swapcard1;
                    p2c4 = swapcard2;
                }
                if (swapcard1 == p2c5)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p2c[4] = p1c[4];
                    p2cn[4] = p1cn[4];  //カード数値
                    p2cs[4] = p1cs[4];  //カードのスートが入る
                    p1c[4] = swapdummy;
                    p1cn[4] = swapdummyn;  //カード数値
                    p1cs[4] = swapdummys;  //カードのスートが入る
                    p1c5 = swapcard1;
                    p2c5 = swapcard2;
                } 

                break;

            case 6:
                // From here the fixed slot is on player 2: swapcard2 is p2c1, and swapcard1 is
                // searched among the five player-1 objects. swapcard1 must therefore already be a
                // player-1 card.
                swapcard2 = p2c1;
                //swap 基本実装
                if (swapcard1 == p1c1)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    // Player-1 index 0 now receives the player-2 entries, the reverse direction of
                    // cases 1 to 5. The old p1c[0] data is overwritten unread.
                    p1c[0] = p2c[0];
                    p1cn[0] = p2cn[0];  //カード数値
                    p1cs[0] = p2cs[0];  //カードのスートが入る
                    // The fixed player-2 slot is the one refilled from swapdummy, so here
                    // swapdummy must describe the player-1 card moving in.
                    p2c[0] = swapdummy;
                    p2cn[0] = swapdummyn;  //カード数値
                    p2cs[0] = swapdummys;  //カードのスートが入る
                    // p2c1 takes the player-1 object and p1c1 the player-2 one. This is the same
                    // seat trade as in the first group, with the sides flipped.
                    p2c1 = swapcard1;
                    p1c1 = swapcard2;
                }
                // Checked after p1c1 was reassigned to a player-2 object. A match on slot 1 cannot
                // cause a second match here unless two player-1 fields share one object.
                if (swapcard1 == p1c2)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[1] = p2c[0];
                    p1cn[1] = p2cn[0];  //カード数値
                    p1cs[1] = p2cs[0];  //カードのスートが入る
                    p2c[0] = swapdummy;
                    p2cn[0] = swapdummyn;  //カード数値
                    p2cs[0] = swapdummys;  //カードのスートが入る
                    p2c1 = swapcard1;
                    p1c2 = swapcard2;
                }
                if (swapcard1 == p1c3)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[2] = p2c[0];
                    p1cn[2] = p2cn[0];  //カード数値
                    p1cs[2] = p2cs[0];  //カードのスートが入る
                    p2c[0] = swapdummy;
                    p2cn[0] = swapdummyn;  //カード数値
                    p2cs[0] = swapdummys;  //カードのスートが入る
                    p2c1 = swapcard1;
                    p1c3 = swapcard2;
                }
                if (swapcard1 == p1c4)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[3] = p2c[0];
                    p1cn[3] = p2cn[0];  //カード数値
                    p1cs[3] = p2cs[0];  //カードのスートが入る
                    p2c[0] = swapdummy;
                    p2cn[0] = swapdummyn;  //カード数値
                    p2cs[0] = swapdummys;  //カードのスートが入る
                    p2c1 = swapcard1;
                    p1c4 = swapcard2;
                }
                if (swapcard1 == p1c5)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[4] = p2c[0];
                    p1cn[4] = p2cn[0];  //カード数値
                    p1cs[4] = p2cs[0];  //カードのスートが入る
                    p2c[0] = swapdummy;
                    p2cn[0] = swapdummyn;  //カード数値
                    p2cs[0] = swapdummys;  //カードのスートが入る
                    p2c1 = swapcard1;
                    p1c5 = swapcard2;
                } 

                break;

            case 7:
                // Player-2 slot 2, array index 1. Subtracting 6 from i gives the index.
                swapcard2 = p2c2;
                //swap 基本実装
                if (swapcard1 == p1c1)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[0] = p2c[1];
                    p1cn[0] = p2cn[1];  //カード数値
                    p1cs[0] = p2cs[1];  //カードのスートが入る
                    p2c[1] = swapdummy;
                    p2cn[1] = swapdummyn;  //カード数値
                    p2cs[1] = swapdummys;  //カードのスートが入る
                    p2c2 = swapcard1;
                    p1c1 = swapcard2;
                }
                if (swapcard1 == p1c2)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[1] = p2c[1];
                    p1cn[1] = p2cn[1];  //カード数値
                    p1cs[1] = p2cs[1];  //カードのスートが入る
                    p2c[1] = swapdummy;
                    p2cn[1] = swapdummyn;  //カード数値
                    p2cs[1] = swapdummys;  //カードのスートが入る
                    p2c2 = swapcard1;
                    p1c2 = swapcard2;
                }
                if (swapcard1 == p1c3)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[2] = p2c[1];
                    p1cn[2] = p2cn[1];  //カード数値
                    p1cs[2] = p2cs[1];  //カードのスートが入る
                    p2c[1] = swapdummy;
                    p2cn[1] = swapdummyn;  //カード数値
                    p2cs[1] = swapdummys;  //カードのスートが入る
                    p2c2 = swapcard1;
                    p1c3 = swapcard2;
                }
                if (swapcard1 == p1c4)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[3] = p2c[1];
                    p1cn[3] = p2cn[1];  //カード数値
                    p1cs[3] = p2cs[1];  //カードのスートが入る
                    p2c[1] = swapdummy;
                    p2cn[1] = swapdummyn;  //カード数値
                    p2cs[1] = swapdummys;  //カードのスートが入る
                    p2c2 = swapcard1;
                    p1c4 = swapcard2;
                }
                if (swapcard1 == p1c5)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[4] = p2c[1];
                    p1cn[4] = p2cn[1];  //カード数値
                    p1cs[4] = p2cs[1];  //カードのスートが入る
                    p2c[1] = swapdummy;
                    p2cn[1] = swapdummyn;  //カード数値
                    p2cs[1] = swapdummys;  //カードのスートが入る
                    p2c2 = swapcard1;
                    p1c5 = swapcard2;
                } 

                break;

            case 8:
                // Example: i is 8, so swapcard2 is p2c3 at index 2. If swapcard1 is p1c4, the
                // fourth branch copies p2c[2] and its value and suit into index 3 of the player-1
                // arrays and refills index 2 from swapdummy. p2c3 and p1c4 then trade objects.
                swapcard2 = p2c3;
                //swap 基本実装
                if (swapcard1 == p1c1)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[0] = p2c[2];
                    p1cn[0] = p2cn[2];  //カード数値
                    p1cs[0] = p2cs[2];  //カードのスートが入る
                    p2c[2] = swapdummy;
                    p2cn[2] = swapdummyn;  //カード数値
                    p2cs[2] = swapdummys;  //カードのスートが入る
                    p2c3 = swapcard1;
                    p1c1 = swapcard2;
                }
                if (swapcard1 == p1c2)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[1] = p2c[2];
                    p1cn[1] = p2cn[2];  //カード数値
                    p1cs[1] = p2cs[2];  //カードのスートが入る
                    p2c[2] = swapdummy;
                    p2cn[2] = swapdummyn;  //カード数値
                    p2cs[2] = swapdummys;  //カードのスートが入る
                    p2c3 = swapcard1;
                    p1c2 = swapcard2;
                }
                if (swapcard1 == p1c3)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[2] = p2c[2];
                    p1cn[2] = p2cn[2];  //カード数値
                    p1cs[2] = p2cs[2];  //カードのスートが入る
                    p2c[2] = swapdummy;
                    p2cn[2] = swapdummyn;  //カード数値
                    p2cs[2] = swapdummys;  //カードのスートが入る
                    p2c3 = swapcard1;
                    p1c3 = swapcard2;
                }
                if (swapcard1 == p1c4)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[3] = p2c[2];
                    p1cn[3] = p2cn[2];  //カード数値
                    p1cs[3] = p2cs[2];  //カードのスートが入る
                    p2c[2] = swapdummy;
                    p2cn[2] = swapdummyn;  //カード数値
                    p2cs[2] = swapdummys;  //カードのスートが入る
                    p2c3 = swapcard1;
                    p1c4 = swapcard2;
                }
                if (swapcard1 == p1c5)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[4] = p2c[2];
                    p1cn[4] = p2cn[2];  //カード数値
                    p1cs[4] = p2cs[2];  //カードのスートが入る
                    p2c[2] = swapdummy;
                    p2cn[2] = swapdummyn;  //カード数値
                    p2cs[2] = swapdummys;  //カードのスートが入る
                    p2c3 = swapcard1;
                    p1c5 = swapcard2;
                } 

                break;

            case 9:
                // Player-2 slot 4, array index 3.
                swapcard2 = p2c4;
                //swap 基本実装
                if (swapcard1 == p1c1)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[0] = p2c[3];
                    p1cn[0] = p2cn[3];  //カード数値
                    p1cs[0] = p2cs[3];  //カードのスートが入る
                    p2c[3] = swapdummy;
                    p2cn[3] = swapdummyn;  //カード数値
                    p2cs[3] = swapdummys;  //カードのスートが入る
                    p2c4 = swapcard1;
                    p1c1 = swapcard2;
                }
                if (swapcard1 == p1c2)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[1] = p2c[3];
                    p1cn[1] = p2cn[3];  //カード数値
                    p1cs[1] = p2cs[3];  //カードのスートが入る
                    p2c[3] = swapdummy;
                    p2cn[3] = swapdummyn;  //カード数値
                    p2cs[3] = swapdummys;  //カードのスートが入る
                    p2c4 = swapcard1;
                    p1c2 = swapcard2;
                }
                if (swapcard1 == p1c3)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[2] = p2c[3];
                    p1cn[2] = p2cn[3];  //カード数値
                    p1cs[2] = p2cs[3];  //カードのスートが入る
                    p2c[3] = swapdummy;
                    p2cn[3] = swapdummyn;  //カード数値
                    p2cs[3] = swapdummys;  //カードのスートが入る
                    p2c4 = swapcard1;
                    p1c3 = swapcard2;
                } 
                if (swapcard1 == p1c4)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[3] = p2c[3];
                    p1cn[3] = p2cn[3];  //カード数値
                    p1cs[3] = p2cs[3];  //カードのスートが入る
                    p2c[3] = swapdummy;
                    p2cn[3] = swapdummyn;  //カード数値
                    p2cs[3] = swapdummys;  //カードのスートが入る
                    p2c4 = swapcard1;
                    p1c4 = swapcard2;
                }
                if (swapcard1 == p1c5)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[4] = p2c[3];
                    p1cn[4] = p2cn[3];  //カード数値
                    p1cs[4] = p2cs[3];  //カードのスートが入る
                    p2c[3] = swapdummy;
                    p2cn[3] = swapdummyn;  //カード数値
                    p2cs[3] = swapdummys;  //カードのスートが入る
                    p2c4 = swapcard1;
                    p1c5 = swapcard2;
                } 

                break;

            case 10:
                // Last player-2 slot, array index 4.
                swapcard2 = p2c5;
                //swap 基本実装
                if (swapcard1 == p1c1)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[0] = p2c[4];
                    p1cn[0] = p2cn[4];  //カード数値
                    p1cs[0] = p2cs[4];  //カードのスートが入る
                    p2c[4] = swapdummy;
                    p2cn[4] = swapdummyn;  //カード数値
                    p2cs[4] = swapdummys;  //カードのスートが入る
                    p2c5 = swapcard1;
                    p1c1 = swapcard2;
                }
                if (swapcard1 == p1c2)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[1] = p2c[4];
                    p1cn[1] = p2cn[4];  //カード数値
                    p1cs[1] = p2cs[4];  //カードのスートが入る
                    p2c[4] = swapdummy;
                    p2cn[4] = swapdummyn;  //カード数値
                    p2cs[4] = swapdummys;  //カードのスートが入る
                    p2c5 = swapcard1;
                    p1c2 = swapcard2;
                }
                if (swapcard1 == p1c3)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[2] = p2c[4];
                    p1cn[2] = p2cn[4];  //カード数値
                    p1cs[2] = p2cs[4];  //カードのスートが入る
                    p2c[4] = swapdummy;
                    p2cn[4] = swapdummyn;  //カード数値
                    p2cs[4] = swapdummys;  //カードのスートが入る
                    p2c5 = swapcard1;
                    p1c3 = swapcard2;
                }
                if (swapcard1 == p1c4)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    p1c[3] = p2c[4];
                    p1cn[3] = p2cn[4];  //カード数値
                    p1cs[3] = p2cs[4];  //カードのスートが入る
                    p2c[4] = swapdummy;
                    p2cn[4] = swapdummyn;  //カード数値
                    p2cs[4] = swapdummys;  //カードのスートが入る
                    p2c5 = swapcard1;
                    p1c4 = swapcard2;
                }
                if (swapcard1 == p1c5)
                {
                    StartCoroutine(movetoswap(swapcard1, swapcard2));
                    // Both sides use index 4 here. The copy still goes from player 2 to player 1.
                    p1c[4] = p2c[4];
                    p1cn[4] = p2cn[4];  //カード数値
                    p1cs[4] = p2cs[4];  //カードのスートが入る
                    p2c[4] = swapdummy;
                    p2cn[4] = swapdummyn;  //カード数値
                    p2cs[4] = swapdummys;  //カードのスートが入る
                    p2c5 = swapcard1;
                    p1c5 = swapcard2;
                } 

                break;  
            // Codes below 1 or above 10 fall here and leave every field unchanged; only the sound
            // above has run.
            default:
                break;


        }
    }

     /// <summary>
     /// Called with the clicked card object. It turns the object into a slot code and broadcasts
     /// it, so every client, this one included, applies the same swap through sdRPC. An object that
     /// is not a card of the opposing hand for the current turn sends nothing.
     /// </summary>
     public void swap_do(GameObject obj){

        //スワップさせる側とされる側のプレイヤーを判定
        if (TURN == PLAYER2) { 

            // On player 2's turn only player-1 cards are targets, and slots 1 to 5 map straight to
            // codes 1 to 5.
            if (obj == p1c1)
            {
                // PhotonTargets.All delivers the call to every client in the room and runs it on
                // the sender too, so the local swap is not applied separately here.
                photonView.RPC("sdRPC", PhotonTargets.All, 1);
            }
            if (obj == p1c2)
            {
                photonView.RPC("sdRPC", PhotonTargets.All, 2);
            }
            if (obj == p1c3)
            {
                photonView.RPC("sdRPC", PhotonTargets.All, 3);
            }
            if (obj == p1c4)
            {
                photonView.RPC("sdRPC", PhotonTargets.All, 4);
            }
            if (obj == p1c5)
            {
                photonView.RPC("sdRPC", PhotonTargets.All, 5);
            }
        }
        // This is a separate if rather than an else. Neither this method nor sdRPC changes TURN,
        // so at most one of the two turn blocks can send anything.
        if (TURN == PLAYER1)
        {

            // On player 1's turn the targets are player-2 cards, coded 6 to 10 so that sdRPC can
            // tell the sides apart from the number alone.
            if (obj == p2c1)
            {
                photonView.RPC("sdRPC", PhotonTargets.All, 6);
            }
            if (obj == p2c2)
            {
                photonView.RPC("sdRPC", PhotonTargets.All, 7);
            }
            if (obj == p2c3)
            {
                photonView.RPC("sdRPC", PhotonTargets.All, 8);
            }
            if (obj == p2c4)
            {
                photonView.RPC("sdRPC", PhotonTargets.All, 9);
            }
            if (obj == p2c5)
            {
                // Last code; sdRPC maps 10 to p2c5 and array index 4.
                photonView.RPC("sdRPC", PhotonTargets.All, 10);
            }
        }

    }

    



}
