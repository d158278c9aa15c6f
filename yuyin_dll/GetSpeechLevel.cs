/*
 * Builds one comma-separated string from SpeechLib recognition results, alongside fields for a
 * shared recognition context, grammar and rule.
 */
using System.Collections; 
namespace yuyin_dll
{
    public class GetSpeechLevel
    {
        private ArrayList Replace_All(string key)
        {
            ArrayList list_key = new ArrayList();
            // The list gets one element, this whole array, and key is not read.
            char[] charArray = new char[] { ',', '.', '\"', ':', '?', '!', '@', '#',' ' };
            list_key.Add(charArray);
            return list_key;
        }        
        private string GetKey = "";//获取并识别语音
        private int count_all = 0;

        private void Hypo_Event(int StreamNumber, object StreamPosition,SpeechLib.ISpeechRecoResult Result)
        {
            // Every result adds a trailing comma, so results "go" then "stop" give "go,stop,".
            GetKey = GetKey + Result.PhraseInfo.GetText(0, -1,true) + ",";
        }

        SpeechLib.SpSharedRecoContext objRecoContext = null;
        SpeechLib.ISpeechRecoGrammar grammar = null;
        SpeechLib.ISpeechGrammarRule menuRule = null;
    }
}
