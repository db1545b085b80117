# Writes the shipped table files and map XML: python3 Data/make_gamedata.py Data/RenneRaRes/GameDB Data/Resources/GAMEDATA_MAPINFO
import struct, os, sys
out = sys.argv[1]
NAMES = """AccountExp AccountSet Attendence Block BlockBuff ChallengeModeReward Character CharacterAbility CharacterAni CharacterItem Chatting ClubAttendance ClubGrade ClubMark Club_RankingReward Collection CollectionList Constance Country CraftItem DailyDiaPackage Dice DiceUpgradePrice DualPrice Emoticon GachaCardList GachaCardRate GachaCharacterList GachaDiceList GachaList GachaRandomList GameInfo Guide InGame_BG MatchMakingConst MatchMakingRule MatchMakingRule2 MatchMakingRule_Challenge Mission NPC NPCEquipment NPCStarCardSet Office PackageGoods PlayerBuff RCardSelectList RankingReward RankingSeasons Reward RewardItemSet RewardMultiple SMCard SMCardSkill SetBuff Shop SoloMatch_GhostCity StarCard StarCardAbility StarCardBack StarCardEvolve StarCardScore StarCardSkill StarCardUpgrade StarGroup TutorialBlackcardList UserGrade""".split()
def s(v):
    b = v.encode('utf-8'); n = len(b); pre = b''
    while n >= 0x80: pre += bytes([(n & 0x7f) | 0x80]); n >>= 7
    return pre + bytes([n]) + b
def rec(layout, vals):
    r = b''
    for c, v in zip(layout.split(), vals):
        r += {'i': lambda v: struct.pack('<i', v), 'h': lambda v: struct.pack('<h', v), 'l': lambda v: struct.pack('<q', v),
              'f': lambda v: struct.pack('<f', v), 'b': lambda v: bytes([1 if v else 0]), 's': s}[c](v)
    return r
ROWS = {}
const = [("AbilityBar_MaxLv_StarCard",100),("AbilityBar_MaxLv_Dice",100),("AbilityBar_MaxLv_Char",100),
 ("Challenge_Normal_DayLimitCount",3),("Challenge_Normal_MaxWinCount",12),("Challenge_CostDia_NormalMode",100),("Challenge_Normal_MaxLosingStreak",3),
 ("MaxInvenCount_Item",100),("ItemSlot_Open_Level_1",1),("ItemSlot_Open_Level_2",5),("ItemSlot_Open_Level_3",10),
 ("WinGiftBox_WinCount",3),("FreeGiftBox_Timer",14400),("UnityADS_FreeBox",1),("UnityADS_FreeBox_Timer",4),("UnityADS_FreeGold_Timer",3600),
 ("UnityADS_FreeGold_Count",5),("UnityADS_BoxTimer_Count",3),
 ("FriendsDayDeleteLimit",10),("Friend_List_Max",50),("Friend_List_Request_Count",30),("FriendPartyMatching_WaitTime",30),("FriendGiftCount",1),
 ("DiaExchangeGold",100),("RandomCardShop_Rcard_Price",100),("RandomCardShop_Rcard_Count",1),("RandomCardShop_Limit",3),
 ("Tutorial_Reward_Stage_1_Gold",1000),("Tutorial_Reward_Stage_2_Dia",10),
 ("GameReview_Popup_First_WinCount",3),("GameReview_Popup_ReTry_WinCount",10),("ClubDailyReward_WinCount",3),("ClubCreatCost",100),
 ("Account_Link_Reward",50),("Account_Link_Popup",5),("Account_Link_Popup_Retry",3)]
ROWS['Constance'] = [rec("i s i", (i+1, k, v)) for i, (k, v) in enumerate(const)]
ROWS['AccountExp'] = [rec("i i i", (10000+lv, lv, e)) for lv, e in ((1,100),(2,300),(3,600))]
# Grade 1: gift boxes open GachaList 1; crafts may spend 100 star dust a week.
ROWS['UserGrade'] = [rec("i h l l i i i i", (1, 1, 0, 0, 0, 1, 1, 100))]
ROWS['Country'] = [rec("i s s", (910, "Korea", "Flag_910"))]
ROWS['InGame_BG'] = [rec("i s h h i s", (i, n, i, 0 if i == 1 else 3, 0 if i == 1 else 100, "map_%d" % i)) for i, n in ((1,"Basic"),(2,"Holiday"),(3,"Holloween"))]
ROWS['RankingSeasons'] = [rec("i s", (1, "2019-01-01"))]
# GameInfo 2 the world tour plays; 101 the challenge mode (Mode 2), which asks for 10 poly.
ROWS['GameInfo'] = [rec("i s h h b i i s i i l l i i i i i i i i f i",
    (i, n, m, 1, False, 2, 1, "map_1", 30, 0, p, 2000000, 200000, 100000, 200000, 400000, 100000, 3, 100000, 1, 2.0, 100000)) for i, n, m, p in ((2, "WorldTour", 1, 0), (101, "Challenge", 2, 10))]
# Block: ID Name Type Color DisplayName ImageTextKey IsLeftType MapIndex Depth Surrogate LineNo MonopolyID MonopolyRate NF NB Shadow StopMark Picture IsMapLeft Icon
# The board is the 28-block ring 1000..1027 the tutorial chapters move on (a move of n from 1020 ends
# on 1000); four sides of 7 starting at the corners 1000, 1007, 1014 and 1021. Nations are grouped in
# pairs/triples by MonopolyID; each type GameMapManager looks up by [0] is there once.
ST, NT, SM, LK, STU, AW, VC, AP, TX, MG, TV = 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13
layout = [ST, (NT, 1), SM, (NT, 1), (NT, 2), (NT, 2), TV,
          VC, (NT, 3), (NT, 3), (NT, 3), (NT, 4), (NT, 4), (NT, 4),
          AW, (NT, 5), (NT, 5), (NT, 5), LK, (NT, 6), (NT, 6),
          STU, AP, (NT, 7), (NT, 7), MG, TX, (NT, 7)]
TNAME = {ST: "Start", SM: "SMCard", LK: "SMCard_Lucky", STU: "Studio", AW: "Award", VC: "Resort", AP: "Airplane", TX: "Tax", MG: "MiniGame", TV: "Global_TV_Station"}
blocks = []
for i, b in enumerate(layout):
    t, grp = (b if isinstance(b, tuple) else (b, 0))
    bid, side = 1000 + i, i // 7
    name = "Nation_%d" % bid if t == NT else TNAME[t]
    line = "%d,%d" % ((side + 3) % 4 + 1, side + 1) if i % 7 == 0 else str(side + 1)
    blocks.append((bid, name, t, grp if t == NT else 0, line, grp, ("BL", "TL", "TR", "BR")[side], side < 2,
                   1000 + (i + 1) % 28, 1000 + (i - 1) % 28))
ROWS['Block'] = [rec("i s h h s s b i i i s i f i i i s s b s", (i, n, t, c, n, n, left, 1, 0, 0, ln, m, 1.0, nf, nb, 0, sm, "", left, ""))
                 for i, n, t, c, ln, m, sm, left, nf, nb in blocks]
ROWS['Character'] = [rec("i s i i i h i i h i h i b s s s s s", (1, "Character_1", 0, 1, 3, 2, 0, 0, 3, 0, 0, 0, False, "Character_1", "Character_1", "Character_1", "Character_1", ""))]
ROWS['CharacterAbility'] = [rec("i" + " i" * 12, (1,) + (0,) * 12)]
ROWS['CharacterAni'] = [rec("i i h s s s", (1, 1, 1, "", "", ""))]
ROWS['Dice'] = [rec("i s h i i i i" + " h i i" * 4 + " h i b s s s s", (1, "Dice_1", 2, 0, 0, 1, 2) + (0, 0, 0) * 4 + (0, 0, False, "Dice_1", "Dice_1", "Dice_1", ""))]
# Dice upgrade price group 1: level 1 to 2 costs 100 gold.
ROWS['DiceUpgradePrice'] = [rec("i i i i", (1, 1, 1, 100))]
# Star cards: ID 1 and the cards the tutorial chapters deal and look up, one ability and one active skill.
cards = [1, 206, 601, 602, 603, 604, 607, 608, 10101, 10102, 20101, 20102, 20104, 20105, 30102, 30107, 40101, 40102, 40103, 40105]
ROWS['StarCard'] = [rec("i s s h h h i i i i s s s", (c, "StarCard_%d" % c, "", 1, 1 + c % 2, 0, 1, 0, 1, 1, "StarCard_%d" % c, "StarCard_%d" % c, "")) for c in cards]
# The R card a mail's option and chapter 3's reward offer: card 602 (group 1, the group the choice window opens on).
ROWS['RCardSelectList'] = [rec("i h i", (1, 1, 602))]
ROWS['TutorialBlackcardList'] = [rec("i h i", (1, 1, 602))]
# Collection group 7 (star group 1): cards 1 and 206, its reward 1000 gold.
ROWS['Collection'] = [rec("i i h i i", (1, 7, 1, 0, 1000))]
ROWS['CollectionList'] = [rec("i i h i", (i + 1, 7, 1, c)) for i, c in enumerate((1, 206))]
# Upgrade group 1: grade 1 to 2 takes 2 stacked cards and 10 gold.
ROWS['StarCardUpgrade'] = [rec("i i h h i i", (1, 1, 1, 2, 2, 10))]
# Set buff 1: eight cards of group 1 in the deck.
ROWS['SetBuff'] = [rec("i i i s s h h i i i h i", (1, 1, 1, "SetBuff_1", "", 1, 2, 8, 0, 0, 1, 10))]
ROWS['StarCardSkill'] = [rec("i i s h h i" + " i" * 7 + " i" * 7 + " i i h s b", (1, 1, "HotLine", 9, 509, 0) + (100,) * 7 + (0,) * 7 + (0, 0, 2, "HotLine", False))]
# SM card 1002: the lucky card the tutorial's AI plays (a lottery paying Param1 percent of 50,000,000).
ROWS['SMCard'] = [rec("i s h h i s", (1002, "SMCard_1002", 1, 1, 1002, "SMCard_1002"))]
ROWS['SMCardSkill'] = [rec("i i s h i i h s s s s s", (1002, 1002, "Lottery", 601, 20, 0, 2, "Lottery", "", "", "", ""))]
# One player buff and one block buff for scripted buff operations.
ROWS['PlayerBuff'] = [rec("i s h b" + " i" * 7 + " i" * 7 + " i h s", (1, "PlayerBuff_1", 1, False) + (1,) * 7 + (0,) * 7 + (0, 2, "PlayerBuff_1"))]
ROWS['BlockBuff'] = [rec("i s h b" + " i" * 7 + " i" * 7 + " h s s", (1, "BlockBuff_1", 1, False) + (1,) * 7 + (0,) * 7 + (2, "BlockBuff_1", ""))]
# The default card back (ID 0) the host and take-over animations show.
ROWS['StarCardBack'] = [rec("i s s s h i i", (0, "Default", "StarCardBack", "BlackCardBack", 1, 0, 0))]
# The club attendance reward: paid when the club's attendance yesterday reached Member.
ROWS['ClubAttendance'] = [rec("i s i h i", (1, "ClubAttendance_1", 5, 1, 100))]
# Store products: gold (60001, paid in dia) and dia (50001, real cash), which the coin effects of presents also show;
# a package; a card pack opening GachaList 2. GachaList 1 is the gift box (UserGrade's and UnityADS_FreeBox's).
ROWS['Shop'] = [rec("i s h h h l f s h i" + " i" * 8 + " b s h", (i, n, mc, sc, pt, p, usd, bill, gt, gv) + (0,) * 8 + (False, n, 0))
                for i, n, mc, sc, pt, p, usd, bill, gt, gv in ((60001, "Gold_1", 2, 5, 3, 10, 0.0, "", 2, 1000), (50001, "Dia_1", 2, 4, 1, 1, 0.99, "dia_1", 3, 10),
                                                              (40001, "Package_1", 1, 6, 3, 100, 0.0, "", 4, 40001), (30001, "CardPack_1", 1, 3, 2, 100, 0.0, "", 7, 2))]
ROWS['GachaList'] = [rec("i h i i i i i i i", (i, t, 100, 1000, 0, 0, 0, 0, 0)) for i, t in ((1, 6), (2, 1))]
# Attendance day 1 (the window shows the last day as its final prize).
ROWS['Attendence'] = [rec("i s h i i", (1, "1", 1, 100, 0))]
# Item group 1 of grade 1 (unequips free below grade 3, sells for 10 gold) and the office in use (1) and one to buy (2).
ROWS['CharacterItem'] = [rec("i i s i h i i i h i i h s", (1, 1, "Item_1", 0, 1, 100, 0, 10, 0, 0, 0, 0, "Item_1"))]
ROWS['Office'] = [rec("i s h h i s", (i, "Office_%d" % i, i, 2, p, "Office_%d" % i)) for i, p in ((1, 0), (2, 100))]
# The item craft: 10 star dust and 100 gold.
ROWS['CraftItem'] = [rec("i i h i i i i i", (1, 10, 2, 100, 1, 100, 0, 0))]
# One world-tour mission, shown in the list: play a game, 100 gold.
ROWS['Mission'] = [rec("i s h b h h l s s s i h i h", (1, "Mission_1", 2, True, 1, 8, 1, "", "", "", 0, 1, 100, 0))]
ROWS['StarCardAbility'] = [rec("i" + " i" * 10, (1,) + (0,) * 10)]
os.makedirs(out, exist_ok=True)
# Map layouts MapInfoXml.LoadMapInfo reads (Resources/GAMEDATA_MAPINFO/map_1..3): the same board for
# the three backgrounds, blocks on a square (corners 1000/1007/1014/1021), the centre stages and the
# four player-card holders.
if len(sys.argv) > 2:
    mdir = sys.argv[2]; os.makedirs(mdir, exist_ok=True)
    D = 1.2
    def pos(i):
        side, k = divmod(i, 7); h = 3.5 * D
        return [(h - k * D, -h), (-h, -h + k * D), (-h + k * D, h), (h, h - k * D)][side]
    for m in (1, 2, 3):
        x = ['<?xml version="1.0" encoding="utf-8"?>', '<MapInfo>', '  <Background X="0" Y="0" ImageName="BG_Map%02d" />' % m, '  <BlockList>']
        x += ['    <Block X="%g" Y="%g" ID="%d" />' % (pos(i) + (1000 + i,)) for i in range(28)]
        x += ['  </BlockList>', '  <MapObjectList>']
        objs = [("MapObject_CenterStage_Default", 0, 0), ("MapObject_CenterStage_Minigame", 0, 0), ("MapObject_CenterStage_TaxFree", 0, 0),
                ("MapObject_PlayerCard_LT", -2, 2), ("MapObject_PlayerCard_RT", 2, 2), ("MapObject_PlayerCard_RB", 2, -2), ("MapObject_PlayerCard_LB", -2, -2)]
        x += ['    <MapObject X="%g" Y="%g" Prefab="%s" />' % (px, py, n) for n, px, py in objs]
        x += ['  </MapObjectList>', '</MapInfo>', '']
        open(os.path.join(mdir, "map_%d.xml" % m), "w").write("\n".join(x))
for n in NAMES:
    rows = ROWS.get(n, [])
    with open(os.path.join(out, n + ".bytes"), "wb") as f:
        f.write(struct.pack('<hhi', 5098, 1, len(rows)) + b''.join(rows))
print(len(NAMES), "files")
