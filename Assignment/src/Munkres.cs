using System;
using System.Linq;

namespace Assignment
{
     /// <summary>
    /// Implementation of Munkres that allows you to pass matrices that are rectangular instead of square.
    /// </summary>
    public class Munkres
    {

        /// <summary>
        /// From http://www.netlib.org/utk/lsi/pcwLSI/text/node220.html
        /// Step 1: For each row of the matrix, find the smallest element 
        ///	        and subtract it from every element in its row. 
        /// Step 2: Find a zero (Z) in the resulting matrix. If there is no 
        ///         starred zero in its row or column, star Z. Repeat for 
        ///         each element in the matrix. 
        /// Step 3: Cover each column containing a starred zero. If K columns 
        ///    	    are covered, the starred zeros describe a complete set of 
        ///         unique assignments. In this case, Go to DONE, otherwise, 
        ///         Go to Step 4.
        /// Step 4: Find a noncovered zero and prime it. If there is no starred
        /// 	    zero in the row containing this primed zero, Go to Step 5. 
        ///      	Otherwise, cover this row and uncover the column containing 
        ///    	    the starred zero. Continue in this manner until there are 
        ///    	    no uncovered zeros left. Save the smallest uncovered value 
        ///    	    and Go to Step 6.	
        /// Step 5: Construct a series of alternating primed and starred zeros 
        ///  	    as follows. Let Z0 represent the uncovered primed zero found 
        ///	        in Step 4. Let Z1 denote the starred zero in the column of Z0
        ///	        (if any). Let Z2 denote the primed zero in the row of Z1 
        ///	        (there will always be one). Continue until the series 
        ///	        terminates at a primed zero that has no starred zero in its 
        ///	        column. Unstar each starred zero of the series, star each 
        ///	        primed zero of the series, erase all primes and uncover 
        ///	        every line in the matrix. Return to Step 3.
        /// Step 6: Add the value found in Step 4 to every element of each 
        ///	        covered row, and subtract it from every element of each 
        ///	        uncovered column. Return to Step 4 without altering any 
        ///	        stars, primes, or covered lines.
        /// </summary>
        /// <param name="matrix"></param>
        /// <param name="minimize"></param>
        /// <returns></returns>
        public int[] Assign(float[][] matrix, int num_row, int num_col, Boolean minimize)
        {

            // we need to copy the matrix and rotate it so that it has no more columns than rows
            bool rotated = false;
            // rotate_matrix always returns a fresh copy, so the steps below never change the
            // caller's arrays. After it returns, num_col <= num_row holds, which the Step3 finish
            // test relies on.
            matrix = rotate_matrix(ref matrix, ref num_row, ref num_col, out rotated);

            // This runs after rotation, so the largest value is taken over the copy.
            if (!minimize)
            {
                // if we want to maximization, we need to convert the matrix so that 
                // large values become small ones and small become large
                convert_matrix(ref matrix, num_row, num_col);
            }

            // This is how the algorithm describes the solution
            // it doesn't use the actual zero
            // it's not  a graph theory implementation..
            bool[][] starred = new bool[num_row][];    // a zero has been starred
            bool[][] primed = new bool[num_row][];     // a zero has been primed

            for (int i = 0; i < num_row; i++)
            {
                starred[i] = new bool[num_col];
                primed[i] = new bool[num_col];
            }

            // The covered stuff is not in the steps described on the algorithm
            // the courses that have been covered

            bool[] covered_row = new bool[num_row];
            bool[] covered_col = new bool[num_col];

            bool[] has_starred_zero_in_row = new bool[num_row];
            bool[] has_starred_zero_in_col = new bool[num_col];


            int Z0_row = -1;
            int Z0_col = -1;

            float min_val_uncovered = -1;

            // this is a series of adjacent starred and primed zeros...
            // it should never have a length longer than the sum of width and length!
            // you shouldn't be able to have two stars in a row or two primes in a row
            // that's why an and/or is used
            int[][] primes_stars_series = new int[0][];
            int max_primes_stars_series = 0;

            Steps nextStep = Steps.Step1;
            while (nextStep != Steps.Fini)
            {
                switch (nextStep)
                {
                    case Steps.Step1:
                        Step1(out nextStep, ref matrix, num_row, num_col);
                        break;
                    case Steps.Step2:
                        Step2(out nextStep, ref matrix, ref starred, ref has_starred_zero_in_row, ref has_starred_zero_in_col, num_row, num_col);
                        break;
                    case Steps.Step3:
                        Step3(out nextStep, ref starred, ref covered_col, num_row, num_col);
                        break;
                    case Steps.Step4:
                        Step4(out nextStep, ref matrix, ref starred, ref primed, ref covered_row, ref covered_col,
                              out Z0_row, out Z0_col, num_row, num_col, out min_val_uncovered);
                        break;
                    case Steps.Step5:
                        Step5(out nextStep, ref matrix, Z0_row, Z0_col, ref starred, ref primed, num_row, num_col, ref primes_stars_series, ref max_primes_stars_series, ref covered_row);
                        break;
                    case Steps.Step6:
                        // the smallest value in the matrix that isn't in a covered row or column
                        Step6(out nextStep, ref matrix, min_val_uncovered, ref covered_row, ref covered_col, num_row, num_col);
                        break;
                    default:
                        throw new Exception("logic error in Assign");
                }
            }


            // The stars are the result: each starred cell pairs one row with one column. Step2 and
            // Step5 keep at most one star per row and per column.
            int[] assignments;
            // In the rotated case, the rows of the working matrix are the caller's columns. The
            // result is still indexed by the caller's rows (now num_col of them), and each holds
            // the caller's column. Example: a 2x3 input becomes 3x2, and a star at (2,1) gives
            // assignments[1] = 2.
            if (rotated)
            {
                // build the assignment array..
                assignments = new int[num_col];
                for (int i = 0; i < num_col; i++)
                {
                    // -1 stays for any item that never received a star, which can only happen on
                    // the longer side of a rectangular matrix.
                    assignments[i] = -1;
                }

                //build the assignment array..
                for (int row = 0; row < num_row; row++)
                {
                    for (int col = 0; col < num_col; col++)
                    {
                        if (starred[row][col])
                        {
                            assignments[col] = row;
                        }
                    }
                }
            }
            else
            {
                // build the assignment array..
                assignments = new int[num_row];
                // Unrotated, num_row >= num_col, so when there are more rows than columns, num_row
                // - num_col rows keep -1.
                for (int i = 0; i < num_row; i++)
                { 
                    assignments[i] = -1; 
                }


                //build the assignment array..
                for (int row = 0; row < num_row; row++)
                {
                    for (int col = 0; col < num_col; col++)
                    {
                        if (starred[row][col])
                        {
                            assignments[row] = col;
                        }
                    }
                }
            }
           
            return assignments;
        }

        /// <summary>
        /// Minimums are taken per column here, not per row. Since num_col &lt;= num_row after
        /// rotation, each column then holds at least one zero. Subtracting a value from itself
        /// gives exactly 0, so the == 0 tests later on are reliable for these cells.
        /// </summary>
        private void Step1(out Steps next_step, ref float[][] matrix, int num_row, int num_col)
        {
            for (int c = 0; c < num_col; c++)
            {
                // With num_row > 0, min is always replaced by a real entry. With an empty matrix,
                // both loops are skipped.
                float min = float.MaxValue;
                // find the minimum in the column
                for (int r = 0; r < num_row; r++)
                {
                    if (matrix[r][c] < min)
                    {
                        min = matrix[r][c];
                    }
                }
                // subtract from the entire column
                for (int r = 0; r < num_row; r++)
                {
                    matrix[r][c] = matrix[r][c] - min;
                }
            }
            next_step = Steps.Step2;
        }

        /// <summary>
        /// star the non repeated minimums
        /// this is the setup for the next step..
        /// </summary>
        /// <param name="next_step"></param>
        /// <param name="matrix"></param>
        /// <param name="starred"></param>
        /// <param name="has_starred_zero_in_row"></param>
        /// <param name="has_starred_zero_in_col"></param>
        /// <param name="num_row"></param>
        /// <param name="num_col"></param>
        private void Step2(out Steps next_step, ref float[][] matrix, ref bool[][] starred, ref bool[] has_starred_zero_in_row, ref bool[] has_starred_zero_in_col, int num_row, int num_col)
        {
            for (int r = 0; r < num_row; r++)
            {
                for (int c = 0; c < num_col; c++)
                {
                    // Stars are placed greedily in row-major order, at most one per row and per
                    // column. It does not have to be a maximal matching, because Step4 and Step5
                    // extend it.
                    if (matrix[r][c] == 0 && !has_starred_zero_in_row[r] && !has_starred_zero_in_col[c])
                    {
                        starred[r][c] = true;
                        has_starred_zero_in_row[r] = true;
                        has_starred_zero_in_col[c] = true;
                    }
                }
            }
            next_step = Steps.Step3;
        }

        /// <summary>
        /// Covered columns are only ever set here, never cleared. Step4 uncovers columns one at a
        /// time, and this step re-covers every column that still has a star.
        /// </summary>
        private void Step3(out Steps next_step, ref bool[][] starred, ref bool[] covered_col, int num_row, int num_col)
        {
            // cover the star columns...
            for (int r = 0; r < num_row; r++)
            {
                for (int c = 0; c < num_col; c++)
                {
                    if (starred[r][c])
                    {
                        covered_col[c] = true;
                    }
                }
            }

            // With num_col <= num_row, every column covered means every column has its own star,
            // which is a complete assignment. A wider matrix would never reach this state. An
            // empty matrix ends here at once.
            bool done = true;
            for (int c = 0; c < num_col; c++)
            {
                if (!covered_col[c])
                {
                    done = false;
                    break;
                }
            }

            if (done)
            {
                next_step = Steps.Fini;
                return;
            }
            next_step = Steps.Step4;
        }

        /// <summary>
        /// Z0 is set only on the Step5 path, and min_value only on the Step6 path. The caller keeps
        /// them from the latest call, which is the one that chose the next step.
        /// </summary>
        private void Step4(out Steps next_step, ref float[][] matrix, ref bool[][] starred, ref bool[][] primed, ref bool[] covered_row, ref bool[] covered_col, out int Z0_row, out int Z0_col, int num_row, int num_col, out float min_value)
        {
            next_step = Steps.Step4;
            Z0_row = -1;
            Z0_col = -1;

            min_value = float.MaxValue;

            bool done = false;
            while (!done)
            {
                int r;
                int c;
                // Each pass covers one more row before looking again, so the loop ends after at
                // most num_row passes.
                if (find_a_noncovered_zero(ref matrix, ref covered_row, ref covered_col, out r, out c, num_row, num_col))
                {
                    // prime it
                    primed[r][c] = true;
                    int star_col;
                    // find a star in the corresponding row..
                    if (find_a_star_in_row(ref starred, r, out star_col, num_col))
                    {
                        // row is covered
                        covered_row[r] = true;
                        // column is not covered
                        covered_col[star_col] = false;
                    }
                    else
                    {

                        // handing off to next step!
                        done = true;
                        next_step = Steps.Step5;
                        Z0_row = r;
                        Z0_col = c;
                    }

                }
                else
                {
                    done = true;
                    next_step = Steps.Step6;
                    // At least one column is uncovered, or Step3 would have finished. So the value
                    // found is a real entry that is not covered.
                    min_value = find_smallest_uncovered_value(ref matrix, ref covered_row, ref covered_col, num_row, num_col);

                }

            }
            if (next_step != Steps.Step5 && next_step != Steps.Step6)
            {
                throw new Exception("logic error in step4");
            }

        }

        /// <summary>
        /// Toggle all the stars and primes around Z0
        /// </summary>
        /// <param name="next_step"></param>
        /// <param name="matrix"></param>
        /// <param name="Z0_row"></param>
        /// <param name="Z0_col"></param>
        /// <param name="starred"></param>
        /// <param name="primed"></param>
        /// <param name="num_row"></param>
        /// <param name="num_col"></param>
        /// <param name="series"></param>
        /// <param name="max_length_series"></param>
        /// <param name="covered_row"></param>
        private void Step5(out Steps next_step, ref float[][] matrix, int Z0_row, int Z0_col, ref bool[][] starred, ref bool[][] primed, int num_row, int num_col, ref int[][] series, ref int max_length_series, ref bool[] covered_row)
        {
            // we will fit the size of this to the number of rows and columns
            // so the max length of the primes stars should we num_row + num_col
            int length = 0;
            // Z0 is a prime
            add_in_series(ref series, ref length, ref max_length_series, Z0_row, Z0_col);
            // do we have a star in the col of Z0?
            int col = Z0_col;
            int row = -1;
            // A star can only exist in a column that Step4 left uncovered at a prime. Each loop
            // pass moves to the prime in the star's row, which Step4 must have set before covering
            // that row.
            while (find_a_star_in_col(ref starred, out row, col, num_row))
            {
                // add the star
                add_in_series(ref series, ref length, ref max_length_series, row, col);

                // find a prime in the current row
                if (!find_a_prime_in_row(ref primed, row, out col, num_col))
                {
                    // whoa that should never happen..
                    throw new Exception("logic error in step 5");
                }
                // add the prime
                add_in_series(ref series, ref length, ref max_length_series, row, col);

            }
            // now toggle the primes and stars in the series variable
            convert_series(ref series, length, ref starred);

            // clear the primes
            for (int r = 0; r < num_row; r++)
            {
                for (int c = 0; c < num_col; c++)
                {
                    primed[r][c] = false;
                }
                // Rows are uncovered here. Columns are left to Step3, which re-covers them from
                // the new stars.
                covered_row[r] = false;
            }
            next_step = Steps.Step3;
        }

        /// <summary>
        /// Cells in a covered row and an uncovered column change by +min-min, so they stay the
        /// same. Cells covered twice grow by min, and cells covered by neither shrink by min. This
        /// makes at least one new uncovered zero, while existing stars and primes stay on zeros.
        /// Example: min 3 turns an uncovered 3 into 0.
        /// </summary>
        private void Step6(out Steps next_step, ref float[][] matrix, float min_value, ref bool[] covered_row, ref bool[] covered_col, int num_row, int num_col)
        {
            for (int r = 0; r < num_row; r++)
            {
                for (int c = 0; c < num_col; c++)
                {
                    if (covered_row[r])
                    {
                        matrix[r][c] = matrix[r][c] + min_value;
                    }
                    if (!covered_col[c])
                    {
                        matrix[r][c] = matrix[r][c] - min_value;
                    }
                }
            }
            next_step = Steps.Step4;
        }

        private bool find_a_star_in_row(ref bool[][] starred, int row, out int col, int num_col)
        {
            col = -1;
            for (int c = 0; c < num_col; c++)
            {
                if (starred[row][c])
                {
                    col = c;
                    return true;
                }
            }
            return false;
        }

        private bool find_a_star_in_col(ref bool[][] starred, out int row, int col, int num_row)
        {
            row = -1;
            for (int r = 0; r < num_row; r++)
            {
                if (starred[r][col])
                {
                    row = r;
                    return true;
                }
            }
            return false;
        }

        private bool find_a_prime_in_row(ref bool[][] primed, int row, out int col, int num_col)
        {
            col = -1;
            for (int c = 0; c < num_col; c++)
            {
                if (primed[row][c])
                {
                    col = c;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The scan is row-major and returns the first match, so ties are resolved toward lower
        /// rows and then lower columns.
        /// </summary>
        private bool find_a_noncovered_zero(ref float[][] matrix, ref bool[] covered_row, ref bool[] covered_col, out int row, out int col, int num_row, int num_col)
        {
            row = -1;
            col = -1;
            for (int r = 0; r < num_row; r++)
            {
                for (int c = 0; c < num_col; c++)
                {
                    if (matrix[r][c] == 0 && !covered_row[r] && !covered_col[c])
                    {
                        row = r;
                        col = c;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// series is reused across every Step5 call and only ever grows, one slot at a time.
        /// max_length carries its capacity between calls, so later calls only allocate when a
        /// longer chain appears.
        /// </summary>
        private void add_in_series(ref int[][] series, ref int length, ref int max_length, int row, int col)
        {
            if (length > max_length)
            {
                throw new Exception("length must be less then max_length");
            }
            else if (length == max_length)
            {
                max_length = max_length + 1;
                Array.Resize(ref series, max_length);
            }
            series[length++] = new int[] { row, col };
        }

        /// <summary>
        /// Cells are toggled, not set, so one pass both unstars the starred cells and stars the
        /// primed ones. This relies on each cell appearing at most once in the series.
        /// </summary>
        private void convert_series(ref int[][] series, int length, ref bool[][] starred)
        {
            for (int i = 0; i < length; i++)
            {
                int r = series[i][0];
                int c = series[i][1];
                // toggle the star
                starred[r][c] = !starred[r][c];
            }
        }

        private float find_smallest_uncovered_value(ref float[][] matrix, ref bool[] covered_row, ref bool[] covered_col, int num_row, int num_col)
        {
            // start with the laergest float value..
            float smallest_uncovered_num = float.MaxValue;
            // use a double loop to loop through all matrix items
            for (int r = 0; r < num_row; r++)
            {
                for (int c = 0; c < num_col; c++)
                {

                    // if the corresponding rows and columns aren't covered,
                    // do a comparison between this and the current smallest value
                    // if new value is smaller
                    if (!covered_row[r] && !covered_col[c] &&
                        smallest_uncovered_num > matrix[r][c])
                    {

                        smallest_uncovered_num = matrix[r][c];
                    }
                }
            }

            return smallest_uncovered_num;

        }

        /// <summary>
        /// Copy the matrix and rotate it so that it has no more columns than rows
        /// </summary>
        /// <param name="matrix"></param>
        /// <returns></returns>
        private float[][] rotate_matrix(ref float[][] matrix, ref int num_row, ref int num_col, out bool rotated)
        {
            float[][] new_matrix;
            // compare rows and columns
            if (num_row < num_col)
            {
                new_matrix = new float[num_col][];
                for (int i = 0; i < num_col; i++)
                {
                    new_matrix[i] = new float[num_row];
                    for (int j = 0; j < num_row; j++)
                    {
                        new_matrix[i][j] = matrix[j][i];
                    }
                }
                rotated = true;
                // switch the rows and columns
                int temp = num_row;
                num_row = num_col;
                num_col = temp;
            }
            else // or visa versa
            {
                new_matrix = new float[num_row][];
                for (int i = 0; i < num_row; i++)
                {
                    new_matrix[i] = new float[num_col];
                    for (int j = 0; j < num_col; j++)
                    {
                        new_matrix[i][j] = matrix[i][j];
                    }
                }
                rotated = false;
            }
            return new_matrix;
        }

        private void convert_matrix(ref float[][] matrix, int num_row, int num_col)
        {

            // Starting at 0 means that, when every value is negative, 0 is used instead of the
            // true maximum. The results are still nonnegative and keep the reversed order.
            float largest_val = 0;
            // get the largest values
            for (int r = 0; r < num_row; r++)
            {
                float max_in_row = matrix[r].Max();
                if (max_in_row > largest_val)
                {
                    largest_val = max_in_row;
                }
            }

            for (int r = 0; r < num_row; r++)
            {
                for (int c = 0; c < num_col; c++)
                {
                    // Reversing values turns maximizing into minimizing. Example: a largest value
                    // of 9 maps 2, 5 and 9 to 7, 4 and 0, so the highest original cost becomes the
                    // cheapest.
                    matrix[r][c] = largest_val - matrix[r][c];
                }
            }
        }


        /// <summary>
        /// The steps will be to go through all possible steps..
        /// </summary>
        private enum Steps { Step1, Step2, Step3, Step4, Step5, Step6, Fini };

    }
}
