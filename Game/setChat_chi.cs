/// <summary>
/// Runs a step-by-step tutorial dialogue for levels 101, 102 and 103: setLevel stores the level,
/// then each setChat call picks the text for a step number and shows or hides up to three picture
/// objects. Each text begins with a color value joined through Boo runtime addition, blue for
/// lesson headings and black for dialogue. Pictures are switched through their active flag and told
/// which state to show by a mySetToggleState message, sometimes with a fixed scale and position.
/// Every call ends by sending currentChat to setText, even when the step changed nothing.
/// </summary>
[System.Serializable]
public class setChat_chi : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Keeps its value between calls, so a step that assigns no text leaves the previous text to be
    /// sent again.
    /// </summary>
    public string currentChat;
    /// <summary>
    /// Zero until setLevel or the inspector sets it; with any value other than 101, 102 or 103,
    /// setChat changes nothing but still resends currentChat.
    /// </summary>
    public int Level;
    // Level 101-3
    public UnityEngine.GameObject chatPic;
    /// <summary>
    /// Used only in level 102, where it is resized and moved for each of its combo and hold states.
    /// </summary>
    public UnityEngine.GameObject chatPic2;
    /// <summary>
    /// Used only in level 102, for the shield and 2fingers states, each with its own scale and
    /// position.
    /// </summary>
    public UnityEngine.GameObject chatPic3;
    public setChat_chi() {
    }
    /// <summary>
    /// Must run before setChat, since step numbers only mean something inside one of the level
    /// branches.
    /// </summary>
    public virtual void setLevel(int tmp) {
        Level = tmp;
    }
    /// <summary>
    /// num is an object compared with boxed int constants through the Boo runtime EqualityOperator.
    /// The branches form an if-else chain, so only the first match applies, and a number with no
    /// branch, such as 5 or 8 in level 101, leaves text and pictures unchanged.
    /// </summary>
    public virtual void setChat(object num) {
        // Level 101 holds the first two lessons. Steps 162, 165 and 167 are separate codes that
        // show retry messages.
        if (Level == 101) { // LEVEL 101
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 0)) {
                // Step 0 opens the level: besides setting the blue heading, it hides all three
                // pictures, which clears any picture left visible by an earlier step or level.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.blue, "第一課"), "\n"), "普通攻擊"));
                chatPic.active = false;
                chatPic2.active = false;
                chatPic3.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 1)) {
                // Steps 1 and 2 only replace the text, and pictures stay as step 0 left them.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "嗨!我是巴克里，"), "\n"), "這是我們的花園。"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 2)) {
                // A three-part addition puts a newline between two lines of dialogue.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "有一群壞蛋想要偷走我的花朵，"), "\n"), "你可以幫助我一起保衛花園嗎？"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 3)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "把彈弓稍微往後拉再放開，"), "\n"), "就可以對敵人發射小石頭唷！"));
                // Shows chatPic in its drag state, which stays visible until step 4 hides it.
                chatPic.active = true;
                chatPic.SendMessage("mySetToggleState", "drag");
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 4)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "糟糕！壞蛋過來了！"), "\n"), "快點用彈弓攻擊他們！"));
                // Hides the drag picture from step 3 while the text changes.
                chatPic.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 6)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "太好了！"), "\n"), "他被你打暈了！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 7)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "現在，再對他發射一次小石頭就可以把他打倒！"), "\n"), "快點！要趁他還沒有醒過來打中他唷！"));
                chatPic.active = true;
                // Same chatPic, now switched to the stun state; step 9 hides it again.
                chatPic.SendMessage("mySetToggleState", "stun");
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 9)) {
                // A two-part addition joins the color with a single line of text and no newline.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "做得好！"));
                chatPic.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 10)) {
                // Heading for the second lesson; unlike step 0, it does not reset the pictures.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.blue, "第二課"), "\n"), "攻擊首領"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 11)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "不好了！來了一大群的壞蛋！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 12)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "如果打暈了帶頭的首領，可以讓整個隊伍慢下來！"), "\n"), "讓我們瞄準戴著臂章的首領，把他打暈！"));
                chatPic.active = true;
                // The leader state stays shown until step 14 or one of the retry codes hides it.
                chatPic.SendMessage("mySetToggleState", "leader");
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 14)) {
                // The picture is hidden before the text is set; nothing reads currentChat in
                // between, so this order has no effect.
                chatPic.active = false;
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "做得好！現在把他們通通打倒吧！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 162)) {
                // Each of the retry codes 162, 165 and 167 sets a one-line message and hides
                // chatPic, so any picture from the step being retried disappears.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "糟糕，他醒過來了！再試一次吧！"));
                chatPic.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 165)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "你沒有打中首領，再試一次吧！"));
                chatPic.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 167)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "你還沒把他們全部打倒，再試一次吧！"));
                chatPic.active = false;
            }
        }
        else if (Level == 102) { // LEVEL 102
            // Level 102 works the same way for lessons three to six and is the only level that
            // uses chatPic2 and chatPic3.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 0)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.blue, "第三課"), "\n"), "強力攻擊"));
                chatPic.active = false;
                chatPic2.active = false;
                chatPic3.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 1)) {
                // Steps 1, 2 and 4 only change text; steps 3 and 8 have no branch here.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "剛剛是小石頭，現在讓我們練習發射大石頭吧！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 2)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "拉住彈弓的時候，等久一點再放開。"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 4)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "漂亮！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 5)) {
                // Step 5 starts a lesson without hiding pictures; no picture is shown by steps 0
                // to 4 of this level anyway.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.blue, "第四課"), "\n"), "一石二鳥"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 6)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "用特殊的打法可以產生連擊分數！"), "\n"), "沿著箭頭方向瞄準發射，用一發大石頭打倒兩個壞蛋！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 7)) {
                // Three trailing newlines add empty lines after the text; steps 13 and 22 use the
                // same kind of padding, with three and two.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "你來試試看吧！"), "\n\n\n"));
                chatPic2.active = true;
                chatPic2.SendMessage("mySetToggleState", "combo");
                // chatPic2 serves several states, so each sets its own scale and local position;
                // these combo values differ from the ones set for hold at steps 13 and 22.
                chatPic2.transform.localScale = new UnityEngine.Vector3(0.8648676f, 0.2628653f, 1.361996f);
                chatPic2.transform.localPosition = new UnityEngine.Vector3(0.1296552f, -0.589568f, -0.3410075f);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 9)) {
                // Hides the combo picture shown at step 7.
                chatPic2.active = false;
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "太棒了！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 10)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.blue, "第五課"), "\n"), "大絕招"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 11)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "依照拉弓的時間長短，"), "\n"), "彈弓底下的圈圈會出現不同顏色。"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 12)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "拉住彈弓的時間再等久一點，直到圈圈變成紅色，"), "\n"), "就可以發射超強的大絕招唷！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 13)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "你來試試看吧！"), "\n\n\n"));
                chatPic2.active = true;
                chatPic2.SendMessage("mySetToggleState", "hold");
                // Position is set before scale here, the reverse of step 7; the two properties are
                // independent, so the order has no effect.
                chatPic2.transform.localPosition = new UnityEngine.Vector3(0.1172288f, -0.58f, -0.3410075f);
                chatPic2.transform.localScale = new UnityEngine.Vector3(0.8504183f, 0.2177071f, 1.700836f);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 20)) {
                // Step 20 hides both chatPic and chatPic2 along with setting its two-line text.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "再試一次吧！"), "\n"), "想辦法一發擊倒全部的敵人！"));
                chatPic.active = false;
                chatPic2.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 22)) {
                // Step 22 shows the hold picture again with a smaller scale than step 13, for
                // example x 0.7015173 against 0.8504183.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "再試一次！"), "\n\n"));
                chatPic.active = false;
                chatPic2.active = true;
                chatPic2.SendMessage("mySetToggleState", "hold");
                chatPic2.transform.localPosition = new UnityEngine.Vector3(0.1244874f, -0.63f, -0.3410075f);
                chatPic2.transform.localScale = new UnityEngine.Vector3(0.7015173f, 0.1795885f, 1.403035f);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 23)) {
                // Step 23 changes only the pictures, so the text from the previous call is sent
                // again at the end.
                chatPic.active = false;
                chatPic2.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 24)) {
                chatPic2.active = false;
                // Step 24 hides chatPic2 and sets a one-line text.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "做得漂亮！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 25)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.blue, "第六課"), "\n"), "拋物線"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 26)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "有的敵人會穿盔甲拿盾牌，"), "\n"), "想打倒他們要用別的方法。"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 27)) {
                // Steps 27 and 29 set the text to an empty string, so the message at the end
                // carries no text while chatPic3 is shown.
                currentChat = (System.String.Empty);
                chatPic3.active = true;
                // The shield state gets its own size and placement; step 28 hides it.
                chatPic3.SendMessage("mySetToggleState", "shield");
                chatPic3.transform.localScale = new UnityEngine.Vector3(0.8303585f, 0.3267959f, 1.485436f);
                chatPic3.transform.localPosition = new UnityEngine.Vector3(0.1040454f, -0.5502373f, -0.3410075f);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 28)) {
                chatPic3.active = false;
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "你也可以直接用兩隻手指來拉弓，"), "\n"), "就會自動變成拋物線唷！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 29)) {
                currentChat = (System.String.Empty);
                chatPic3.active = true;
                // The 2fingers state uses a much narrower x scale, 0.264 against 0.8303585 for
                // shield.
                chatPic3.SendMessage("mySetToggleState", "2fingers");
                chatPic3.transform.localScale = new UnityEngine.Vector3(0.264f, 0.3288f, 1.32129f);
                chatPic3.transform.localPosition = new UnityEngine.Vector3(0.09134817f, -0.541308f, -0.3410075f);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 30)) {
                // Step 30 only hides chatPic3 and sets no text, so whatever text was last
                // assigned, such as the empty string from step 29, is sent again.
                chatPic3.active = false;
            }
        }
        else if (Level == 103) { // LEVEL 103
            // Level 103 holds lessons seven and eight and uses only chatPic after step 0 resets
            // the pictures.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 0)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.blue, "第七課"), "\n"), "大爆破"));
                chatPic.active = false;
                chatPic2.active = false;
                chatPic3.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 1)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "有個搬箱子的傢伙出現了！"), "\n"), "趁他跑掉之前打倒他！"));
                chatPic.active = true;
                // The carrier state is shown until step 3 hides it.
                chatPic.SendMessage("mySetToggleState", "carrier");
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 3)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "他好像掉了什麼東西，"), "\n"), "點一點，把它撿起來。"));
                chatPic.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 5)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "是一顆地雷！"), "\n"), "快用彈弓把它丟到適當的位置吧！"));
                chatPic.active = true;
                // The mine state is shown until step 7 hides it.
                chatPic.SendMessage("mySetToggleState", "mine");
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 7)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "做得好！"), "\n"), "我們來看看會發生什麼事？"));
                chatPic.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 9)) {
                // Step 9 only changes text, since step 7 has already hidden the picture.
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "在緊急情況下，地雷可以解除危機！"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 10)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.blue, "第八課"), "\n"), "切換武器"));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 11)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "當你撿到新武器，"), "\n"), "可以隨時打開左上角的武器欄，進行切換唷！"));
                chatPic.active = true;
                // The switch state is shown until step 13 hides it; step 14 after that only
                // changes text.
                chatPic.SendMessage("mySetToggleState", "switch");
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 13)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "之後會有更多種的特殊武器出現！"));
                chatPic.active = false;
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(num, 14)) {
                currentChat = (Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Color.black, "現在讓我們繼續保衛花園，"), "\n"), "別讓他們偷走全部的花朵！"));
            }
        }
        // The Boo runtime addition of string.Empty and currentChat builds the argument.
        // SendMessage passes it to setText on each component of this GameObject that has one, and
        // with default options Unity logs an error if no component does.
        SendMessage("setText", Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, currentChat));
    }
}
