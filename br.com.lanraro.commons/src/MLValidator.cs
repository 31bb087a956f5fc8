using System.Linq;
using System.Text.RegularExpressions;

namespace br.com.lanraro.commons
{
    /// <summary>
    /// Validações de campos digitados pelo usuário.
    /// </summary>
    public static class MLValidator
    {
        public static bool IsEmail(string sValue)
        {
            return !string.IsNullOrWhiteSpace(sValue)
                && Regex.IsMatch(sValue.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// Só dígitos, ao menos um.
        /// </summary>
        public static bool IsNumber(string sValue)
        {
            return !string.IsNullOrEmpty(sValue) && sValue.All(char.IsDigit);
        }

        /// <summary>
        /// Telefone sem DDD: 8 ou 9 dígitos, com ou sem hífen.
        /// </summary>
        public static bool IsTelephone(string sValue)
        {
            return !string.IsNullOrWhiteSpace(sValue)
                && Regex.IsMatch(sValue.Trim(), @"^\d{4,5}-?\d{4}$");
        }

        /// <summary>
        /// CNPJ com ou sem máscara, conferido pelos dois dígitos verificadores.
        /// </summary>
        public static bool IsCNPJ(string sValue)
        {
            if (string.IsNullOrWhiteSpace(sValue) || !Regex.IsMatch(sValue.Trim(), @"^(\d{14}|\d{2}\.\d{3}\.\d{3}/\d{4}-\d{2})$"))
                return false;

            int[] digits = sValue.Where(char.IsDigit).Select(c => c - '0').ToArray();
            if (digits.Distinct().Count() == 1)
                return false;

            return digits[12] == CNPJDigit(digits, 12) && digits[13] == CNPJDigit(digits, 13);
        }

        static int CNPJDigit(int[] digits, int length)
        {
            int sum = 0;
            for (int i = 0; i < length; i++)
                sum += digits[i] * ((length - 1 - i) % 8 + 2);
            int rest = sum % 11;
            return rest < 2 ? 0 : 11 - rest;
        }
    }
}
