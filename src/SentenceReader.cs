using System;
using Voice2Phone.Library;

/// <summary>
/// Используется для чтения фразы в строке по 500 символов
/// </summary>
internal sealed class SentenceReader
{
    private readonly string text;
    private int position;
    private readonly char[] delimiters = { '.', '!', '?' };

    public SentenceReader(string text)
    {
        Validator.CheckStringForNull(text, "текст для чтения");
        
        // Trimming keeps trailing whitespace after the last delimiter from becoming an extra empty
        // portion.
        this.text = text.Trim();
    }

    /// <summary>
    /// Возвращает следующую фразу, не длиннее 500 символов
    /// </summary>
    public string NextSentence()
    {
        // The delimiter is counted in the portion, so "Hi. Bye." from position 0 yields "Hi." and
        // moves position to 3. With no delimiter left, the rest of the text is taken.
        int delimiterIndex = Text().IndexOfAny( this.delimiters, this.position);
        int count = delimiterIndex == -1 ? this.Text().Length - this.position : delimiterIndex - this.position + 1;
        // A sentence over 500 characters is cut here, and the next call resumes mid-sentence.
        count = Math.Min( count, 500);
        string sentence = this.Text().Substring(this.position, count);
        this.position += count;

        return sentence.Trim();
    }

    public string Text()
    {
        return this.text;
    }

    /// <summary>
    /// Метод говорит закончился ли считываемый текст
    /// </summary>
    /// <returns>true - закончился, иначе false</returns>
    public bool IsAtEnd()
    {
        return position == this.Text().Length; 
    }
}
