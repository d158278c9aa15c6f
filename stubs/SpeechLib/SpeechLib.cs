// Stand-in for SpeechLib, the COM interop of the Windows speech API (SAPI). No speech engine
// runs here: this holds only the types and members that yuyin_dll's GetSpeechLevel names.
namespace SpeechLib
{
    public class SpSharedRecoContext
    {
    }

    public interface ISpeechRecoGrammar
    {
    }

    public interface ISpeechGrammarRule
    {
    }

    public interface ISpeechPhraseInfo
    {
        string GetText(int StartElement, int Elements, bool UseReplacements);
    }

    public interface ISpeechRecoResult
    {
        ISpeechPhraseInfo PhraseInfo { get; }
    }
}
