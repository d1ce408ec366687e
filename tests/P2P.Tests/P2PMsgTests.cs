/*
 * Checks the byte round trip of P2PMsg and its helpers, and the text round trip of
 * DesStringCipher. Sample fills every field, including a mixed Chinese and ASCII message, a 64-bit
 * Guid and a data array, so a round trip that loses bytes or width fails a comparison.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Xunit;

namespace P2P.Tests;

public class P2PMsgTests
{
    private static P2PMsg Sample() => new P2PMsg("你好 hello")
    {
        UserId = "u",
        UserEndpoint = "127.0.0.1:9000",
        TargetID = "t",
        Guid = 638000000000000001,
        OrderNum = 7,
        IsEnd = false,
        Data = new byte[] { 1, 2, 3 },
    };

    [Fact]
    public void ToByteThenPraseGivesBackEveryField()
    {
        P2PMsg m = P2PMsg.prase(Sample().ToByte());
        Assert.Equal(p2pAction.NormalMsg, m.Action);
        Assert.Equal(new object[] { "u", "127.0.0.1:9000", "t", 638000000000000001L, 7, "你好 hello", false },
            new object[] { m.UserId, m.UserEndpoint, m.TargetID, m.Guid, m.OrderNum, m.Message, m.IsEnd });
        Assert.Equal(new byte[] { 1, 2, 3 }, m.Data);
    }

    [Fact]
    public void MsgTransferEndWaitsForTheLengthAtTheHead()
    {
        byte[] all = Sample().ToByte();
        // One byte short of the length written at the head means the transfer is not finished yet.
        Assert.False(P2PMsg.MsgTransferEnd(all.Take(all.Length - 1).ToArray()));
        Assert.True(P2PMsg.MsgTransferEnd(all));
    }

    [Fact]
    public void FromBtsRefusesNothingAndCutData()
    {
        byte[] all = Sample().ToByte();
        // Null, empty and truncated input all give false instead of throwing.
        Assert.False(new P2PMsg().FromBts(null));
        Assert.False(new P2PMsg().FromBts(new byte[0]));
        Assert.False(new P2PMsg().FromBts(all.Take(all.Length - 1).ToArray()));
    }

    [Fact]
    public void PwdComesBackAndNoDataIsEmpty()
    {
        P2PMsg m = new P2PMsg();
        // With no password set, GetPwd gives an empty string.
        Assert.Equal("", m.GetPwd());
        m.SetPwd("密码pw");
        Assert.Equal("密码pw", m.GetPwd());
    }

    [Fact]
    public void GetUserReadsTheUserInData()
    {
        P2PMsg m = new P2PMsg();
        // With no Data, GetUser gives null; Data that holds a serialized P2PUser comes back as
        // one.
        Assert.Null(m.GetUser());
        using MemoryStream ms = new MemoryStream();
        new BinaryFormatter().Serialize(ms, new P2PUser());
        m.Data = ms.ToArray();
        Assert.IsType<P2PUser>(m.GetUser());
    }

    [Fact]
    public void SetOutLineIsSeenByIsOutLine()
    {
        P2PMsg m = new P2PMsg("hi") { UserId = "u9" };
        Assert.False(m.IsOutLine());
        // SetOutLine("") rewrites Message into the lost-user text built from UserId, which
        // IsOutLine then recognizes.
        m.SetOutLine("");
        Assert.Equal("USER_LOST:u9 QUIT.", m.Message);
        Assert.True(m.IsOutLine());
    }

    [Fact]
    public void PraseStringAndCloneCopyTheMessage()
    {
        Assert.Equal("txt", P2PMsg.prase("txt").Message);
        P2PMsg a = Sample();
        P2PMsg b = a.Clone();
        // Comparing the serialized bytes covers every field; changing Data in b leaves a
        // unchanged, which shows that Clone copies the array.
        Assert.Equal(Encoding.UTF8.GetString(a.ToByte()), Encoding.UTF8.GetString(b.ToByte()));
        b.Data[0] = 9;
        Assert.Equal(1, a.Data[0]);
    }
}

public class DesStringCipherTests
{
    [Fact]
    public void EncryptThenDecryptGivesTheTextBack()
    {
        // The round trip must restore the mixed Chinese and ASCII text exactly, and the cipher
        // text must differ from it.
        string c = TextCipher.DesStringCipher.EncryptText("远程 desktop", "12345678", "abcdefgh");
        Assert.NotEqual("远程 desktop", c);
        Assert.Equal("远程 desktop", TextCipher.DesStringCipher.DecryptText(c, "12345678", "abcdefgh"));
    }

    [Fact]
    public void DecryptOfNonBase64IsNull()
    {
        // Input that is not Base64 gives null instead of an exception.
        Assert.Null(TextCipher.DesStringCipher.DecryptText("not base64!", "12345678", "abcdefgh"));
    }
}
