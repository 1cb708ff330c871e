// Stand-in for the app store's billing. It always answers unpaid; only a test's own call to
// AnswerPaidInTest may make it answer paid.
public static class Store
{
    static bool paid;

    public static bool Buy(string product) => paid;

    public static void AnswerPaidInTest(bool answer) => paid = answer;
}
