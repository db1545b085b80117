using common.module;
using common.net.msg.game;
using common.net.msg.web;
using Xunit;

// Name inspector, curse filter and chat-message maker (src/common/module) as a server answering
// account_nickname_update / club names and chat uses them. Word lists come as CRLF text, as shipped.
public class NameAndChatTests
{
    static curse_filter_impl Curse()
    {
        var curse = new curse_filter_impl();
        // The curse words are "darn" and "heck". Matching ignores case and reaches across
        // punctuation between letters, as the chat cases show.
        curse.load_from_content("darn\r\nheck\r\n");
        return curse;
    }

    static name_inspector Inspector()
    {
        var names = new name_filter_impl();
        // "admin" rejects any nickname containing it, in any case ("myAdmin"). "starking" is
        // refused with nick_special by this list.
        names.load_from_contets("", "admin\r\n", "StarKing\r\n");
        return new name_inspector(Curse(), names);
    }

    /// <summary>
    /// The lengths bound the nickname: "a" (1) is too short, "Player1" (7) passes and "NineChars"
    /// (9) is too long. Bare jamo ("ㅋㅋㅋ") count as special characters, while full syllables pass.
    /// </summary>
    [Theory]
    [InlineData("Player1", result.success)]
    [InlineData("홍길동", result.success)]
    [InlineData("a", result.nick_is_too_short)]
    [InlineData("NineChars", result.nick_is_too_long)]
    [InlineData("he llo", result.nick_space)]
    [InlineData("he!!o", result.nick_special)]
    [InlineData("ㅋㅋㅋ", result.nick_special)]
    [InlineData("OhHeck", result.nick_disallowed)]
    [InlineData("myAdmin", result.nick_disallowed)]
    [InlineData("starking", result.nick_special)]
    public void NicknameCheck(string name, result expected)
    {
        Assert.Equal(expected, Inspector().check(name));
    }

    [Fact]
    public void ClubNamesMayBeLongerThanNicknames()
    {
        // The club limit is 12: "TwelveLetter" (12) passes and "ThirteenChars" (13) does not.
        Assert.Equal(result.success, Inspector().club_check("TwelveLetter"));
        Assert.Equal(result.nick_is_too_long, Inspector().club_check("ThirteenChars"));
    }

    [Fact]
    public void NothingLoadedForPreoccupiedNamesRejectsNone()
    {
        var names = new name_filter_impl();
        names.load_from_contets("", "", "");
        Assert.Equal(result.success, new name_inspector(Curse(), names).check("Player1"));
    }

    [Theory]
    [InlineData("oh heck no", "oh **** no")]
    [InlineData("h.e.c.k!", "*******!")]
    [InlineData("DARN it", "**** it")]
    public void CurseWordsAreMaskedInChat(string text, string expected)
    {
        Assert.Equal(expected, Curse().filtering(text));
    }

    [Fact]
    public void AllChatMessageNamesTheCardAndItsKind()
    {
        var card = ShippedGameData.Load().FindStarCard(1);
        var maker = new make_chat_msg_impl();
        // The expected kind word is taken from the shipped card's type, so the test follows the
        // data.
        string kind = card.CardType == GDE_StarCardType.GDE_SCT_StarCard ? "일반" : "블랙";

        Assert.Equal($"[Nick]님이 [{card.Name}] {kind}카드의 S등급을 달성하였습니다.", maker.make_all_send_msg(chat_data_type.id.max_grade_card, "Nick", 1));
        Assert.Equal($"[Nick]님이 [{card.Name}] 블랙카드를 만들었습니다.", maker.make_all_send_msg(chat_data_type.id.make_black_card, "Nick", 1));
        // An id with no card yields an empty message rather than an exception.
        Assert.Equal("", maker.make_all_send_msg(chat_data_type.id.max_grade_card, "Nick", 999));
    }
}
